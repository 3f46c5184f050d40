/*
 * Drives the player character: running, jumping, ducking, and a two-step special sequence that
 * first takes an egg and then hatches a LittleEno. Collisions choose the action. Landing runs Go,
 * Down or Jump according to the public downClick and upClick flags, and each action sets an
 * animator trigger, a velocity and which of two colliders is active. FixedUpdate tracks falling,
 * and when SpecialAnimations flags a special animation it freezes the body and schedules
 * TurnOfSpecAnim, which unfreezes it and flips withEgg. While withLE is set, actions are forwarded
 * to the LittleEno through its delegates.
 */
using UnityEngine;

namespace googleDino
{
    public class HeroController : MonoBehaviour
    {
        // Fields
        Vector2 vectorOfJump = new Vector2(0f, 4.5f);
        /// <summary>
        /// underLandY holds the y from the latest FixedUpdate and underLandPreY the one before it;
        /// a drop between the two marks the hero as falling.
        /// </summary>
        private float underLandY;
        private float underLandPreY;
        private bool inTheFall, stayOnLand;
        public bool downClick, upClick, withEgg, withLE;
        public ButtonAxe axeButton;
        public GameObject Up_Collider, Down_Collider;
        /// <summary>
        /// A one-shot guard. It is cleared when a special action starts so that later FixedUpdates
        /// don't start it again, and TurnOfSpecAnim sets it back.
        /// </summary>
        bool updateController;
        public LittleEno LE;

        public Animator animator;
        public Rigidbody2D rigidbody2d;
        public GameObject buttonUp, buttonDown;
        /// <summary>
        /// Indices into Achievements.isAciveTaked for Achievements.DoSaveAchieve: DoubleJump uses 3
        /// and SevenAchieve uses 4.
        /// </summary>
        static int NumOfAchiThird = 3, NumOfAchiFor = 4;

        /// <summary>
        /// Called by AxeOnTheGround when the hero touches a grounded axe. It only shows the button
        /// again; the remaining count stays in ButtonAxe.axesCount.
        /// </summary>
        internal void TakeAxe()
        {
            axeButton.setActive(true);
        }


        void Start()
        {
            updateController = true;

            // The starting height seeds the fall check, so the first FixedUpdate compares against
            // a real position.
            underLandY = gameObject.transform.position.y;
            inTheFall = false;
            downClick = false;
            stayOnLand = true;
            withEgg = false;
            withLE = false;
            upClick = false;
            rigidbody2d = gameObject.GetComponent<Rigidbody2D>();
            animator = gameObject.GetComponent<Animator>();
            axeButton = FindObjectOfType<ButtonAxe>();
            
            // A non-zero "Axe" value in PlayerPrefsSafe enables throwing from the start and links
            // the button back to this hero. Otherwise the button stays hidden until TakeAxe shows
            // it.
            if(PlayerPrefsSafe.GetInt("Axe") != 0)
            {
                axeButton.setActive(true);
                axeButton._enot = gameObject.GetComponent<HeroController>();
            }
            else axeButton.setActive(false);
        }

        private void FixedUpdate()
        {
            underLandPreY = underLandY;
            underLandY = gameObject.transform.position.y;
            // This is only checked when the frame count is a multiple of 4. inTheFall clears again
            // on the next collision, and AfterJump reads it while the egg is carried.
            if (Time.frameCount % 4 == 0 && underLandY < underLandPreY) inTheFall = true;

            // Runs at most on every fifth frame, and only while a special animation is flagged, no
            // Kaktus exists and the hero is on land. The buttons are hidden and both clicks
            // cleared so that nothing interrupts the sequence.
            if (Time.frameCount % 5 == 0 && SpecialAnimations.NowGoingSpecialAnimation == true && FindObjectOfType<Kaktus>() == null && stayOnLand == true)
            { 
                buttonDown.SetActive(false);
                buttonUp.SetActive(false);
                upClick = false;
                downClick = false;
                // With the egg, the hero hatches the LittleEno; without it, the hero takes the
                // egg. TurnOfSpecAnim toggles withEgg, so successive special animations alternate
                // between these two branches.
                if (withEgg == true && updateController == true)
                {
                    OnUpCollider();
                    animator.SetTrigger("toRun");
                    DoLittleEno();
                    updateController = false;
                }
                else if (withEgg != true && updateController == true)
                {
                    OnUpCollider();
                    animator.SetTrigger("toRun");
                    TakeEgg();
                    updateController = false;
                }
            }
        }

        // Script Of Chosen Action
        private void OnCollisionEnter2D(Collision2D collision)
        {
            // Any contact counts as landing, so the fall flag clears. Down takes priority over up:
            // with both flags set, Down runs and Jump does not.
            inTheFall = false;
            stayOnLand = true;
            if (downClick == false && upClick == false) Go();
            else
            {
                if (downClick == true) Down();
                else
                {
                    if (upClick == true) Jump();
                }
            }
        }

        // handling Exit form Land
        private void OnCollisionExit2D(Collision2D collision)
        {
            // Only leaving an object that has a land component marks the hero as airborne; leaving
            // other colliders leaves stayOnLand unchanged.
            land lan = collision.gameObject.GetComponent<land>();
            if (lan != null)
            {
                stayOnLand = false;
                Jump();
            }
        }

        // SCRIPTS OF ACTIONS
        // jump
        public void Jump()
        {
            // All three variants need the hero on land with upClick set, and all give the same
            // upward velocity of 4.5. They differ in the animator trigger and in whether the
            // LittleEno is told to follow.
            if (withEgg == false)
            {
                if (withLE == false)
                {
                    if (stayOnLand == true && upClick == true) { animator.SetTrigger("toJump"); rigidbody2d.velocity = vectorOfJump; OnUpCollider(); }
                }
                else
                {
                    // jumpLE makes the LittleEno jump 0.1 seconds later, through its own Invoke.
                    if (stayOnLand == true && upClick == true) { rigidbody2d.velocity = vectorOfJump; animator.SetTrigger("toJump"); OnUpCollider(); LE.jumpLE(); }
                }
            }
            else
            {
                if (stayOnLand == true && upClick == true) { rigidbody2d.velocity = vectorOfJump; animator.SetTrigger("toJumpWLE"); OnUpCollider(); }
            }
        }

        // after jump
        public void AfterJump()
        {
            if (withEgg == false) { animator.SetTrigger("toDown"); OnDownCollider(); }
            else
            {
                if (stayOnLand == false)
                {
                    if (inTheFall == true) { animator.SetTrigger("toDownWLE"); OnDownCollider(); }
                }
            }
        }

        //down
        public void Down()
        {
            // Every branch handles two cases. On land with downClick set, velocity is zeroed so
            // the hero ducks in place. In the air, velocity becomes (0, -6) to pull the hero down
            // quickly. Both cases switch to the lower collider and call Scores.NullSevenAchieve.
            if (withEgg == false)
            {
                if (withLE == false)
                {
                    if (stayOnLand == true && downClick == true) { Scores.NullSevenAchieve();
                        rigidbody2d.velocity = new Vector2(0f, 0f); animator.SetTrigger("toDown"); OnDownCollider();
                    }
                    else
                    {
                        if (stayOnLand == false) { Scores.NullSevenAchieve();
                            rigidbody2d.velocity = new Vector2(0f, -6f); animator.SetTrigger("toDown"); OnDownCollider();
                        }
                    }
                }
                else
                {
                    if (stayOnLand == true && downClick == true) { Scores.NullSevenAchieve();
                        // downLE forwards the duck to the LittleEno, which plays its own animation
                        // 0.1 seconds later.
                        rigidbody2d.velocity = new Vector2(0f, 0f); animator.SetTrigger("toDown"); OnDownCollider(); LE.downLE();
                    }
                    else
                    {
                        if (stayOnLand == false) { Scores.NullSevenAchieve();
                            rigidbody2d.velocity = new Vector2(0f, -6f); animator.SetTrigger("toDown"); OnDownCollider(); LE.downLE();
                        }
                    }
                }
            }
            else
            {
                if (stayOnLand == true && downClick == true) { Scores.NullSevenAchieve();
                    rigidbody2d.velocity = new Vector2(0f, 0f); animator.SetTrigger("toDownWLE"); OnDownCollider();
                }
                else
                {
                    if (stayOnLand == false) { Scores.NullSevenAchieve();
                        rigidbody2d.velocity = new Vector2(0f, -6f); animator.SetTrigger("toDownWLE"); OnDownCollider();
                    }
                }
            }
        }

        // go on
        public void Go()
        {
            // Only acts when neither click flag is set; it restores the upper collider and the
            // running animation.
            if (withEgg == false)
            {
                if (withLE == false)
                {
                    if (downClick == false && upClick == false) { OnUpCollider(); animator.SetTrigger("toRun"); }
                    
                }
                else
                {
                    if (downClick == false && upClick == false) { OnUpCollider(); animator.SetTrigger("toRun"); LE.goLE(); }
                }
            }
            else
            {
                if (downClick == false && upClick == false) { OnUpCollider(); animator.SetTrigger("toRunWLE"); }
            }
        }

        // DoubleJump
        public void DoubleJump()
        {
                // Unlike Jump, this ignores stayOnLand and upClick and checks only that y lies
                // between -0.035 and 0.06. At y 0.05 the hero gets an upward velocity of 3; at 0.1
                // nothing happens. Every branch saves achievement 3 if it isn't taken yet, and
                // while ScriptRainTime reports rain it calls
                // CloudFingAndKillKaktus.DoNotJumpUnderLightning.
                if (withEgg == false)
                {
                if (withLE == false)
                {
                    if (gameObject.transform.position.y >= -0.035 && gameObject.transform.position.y <= 0.06)
                    {
                    rigidbody2d.velocity = new Vector2(0, 3f);
                    animator.SetTrigger("toJump");
                    OnUpCollider();
                    if (Achievements.isAciveTaked[NumOfAchiThird] == false)
                    {
                        Achievements.DoSaveAchieve(NumOfAchiThird);
                    }
                    if (ScriptRainTime.NowRaining == true)
                    {
                        CloudFingAndKillKaktus.DoNotJumpUnderLightning();
                    }
                }
            }
            else
            {
                if (gameObject.transform.position.y >= -0.035 && gameObject.transform.position.y <= 0.06)
                {
                    rigidbody2d.velocity = new Vector2(0, 3f);
                    animator.SetTrigger("toJump");
                    OnUpCollider();
                    if (Achievements.isAciveTaked[NumOfAchiThird] == false)
                    {
                        Achievements.DoSaveAchieve(NumOfAchiThird);
                    }
                    if (ScriptRainTime.NowRaining == true)
                    {
                        CloudFingAndKillKaktus.DoNotJumpUnderLightning();
                    }
                }
            }


                   
            }
            else
                {
                if (gameObject.transform.position.y >= -0.035 && gameObject.transform.position.y <= 0.06)
                {
                    rigidbody2d.velocity = new Vector2(0, 3f);
                    animator.SetTrigger("toJumpWLE");
                    OnUpCollider();
                    if (Achievements.isAciveTaked[NumOfAchiThird] == false)
                    {
                        Achievements.DoSaveAchieve(NumOfAchiThird);
                    }
                    if (ScriptRainTime.NowRaining == true)
                    {
                        CloudFingAndKillKaktus.DoNotJumpUnderLightning();
                    }
                }
                }
        }

        private void TakeEgg()
        {
            animator.SetTrigger("TakeLE");
            // Freezes the body so the 2.1-second take animation plays in place; TurnOfSpecAnim
            // later removes the freeze and sets withEgg.
            rigidbody2d.constraints = RigidbodyConstraints2D.FreezeAll;
            Invoke("TurnOfSpecAnim", 2.1f);
        }

        private void DoLittleEno()
        {
            animator.SetTrigger("toPutEno");
            rigidbody2d.constraints = RigidbodyConstraints2D.FreezeAll;
            // withLE is set before the spawned LittleEno runs its Start, and that Start rebinds LE
            // to the new copy.
            withLE = true;
            Invoke("TurnOfSpecAnim", 0.25f);
            Instantiate(LE);
            SevenAchieve();
            // One second later, DebugFlipX clears the sprite's horizontal flip if it is set.
            Invoke("DebugFlipX", 1f);
        }
        public void TurnOfSpecAnim()
        {
            // Ends a special sequence: clears the shared flag, adds a point and toggles withEgg.
            // After TakeEgg it goes from false to true, and after DoLittleEno from true to false.
            // It then resumes running and shows the buttons again.
            SpecialAnimations.NowGoingSpecialAnimation = false;

            Scores.score++;
            withEgg = !withEgg;            
            // Each assignment replaces the whole constraint mask, so after these three lines only
            // rotation stays frozen.
            rigidbody2d.constraints = RigidbodyConstraints2D.None;
            rigidbody2d.constraints = RigidbodyConstraints2D.FreezePositionX;
            rigidbody2d.constraints = RigidbodyConstraints2D.FreezeRotation;
            Go();
            // Resetting the guard lets the next flagged special animation start the other branch.
            updateController = true;
            ButtonsFalseOrTrue();
        }



        private void OnUpCollider()
        {
            // Exactly one of the two colliders is active at a time: the upper one for running and
            // jumping, and the lower one for ducking and falling.
            Down_Collider.SetActive(false);
            Up_Collider.SetActive(true);
        }

        private void OnDownCollider()
        {
            Down_Collider.SetActive(true);
            Up_Collider.SetActive(false);
        }

        /// <summary>
        /// The LittleEno calls this from its Start and right afterwards overwrites LE with itself
        /// directly.
        /// </summary>
        public void FindLE()
        {
            LE = FindObjectOfType<LittleEno>();
        }

        private void DebugFlipX()
        {
            if (gameObject.GetComponent<SpriteRenderer>().flipX == true) gameObject.GetComponent<SpriteRenderer>().flipX = false;
        }

        /// <summary>
        /// Shows both buttons again after FixedUpdate hid them at the start of a special sequence.
        /// </summary>
        public void ButtonsFalseOrTrue()
        {
                buttonDown.SetActive(true);
                buttonUp.SetActive(true);
        }

        /// <summary>
        /// Saves achievement 4 when the LittleEno hatches; the check stops DoSaveAchieve from
        /// running again once it is taken.
        /// </summary>
        private void SevenAchieve()
        {
            if (Achievements.isAciveTaked[NumOfAchiFor] == false)
            {
                Achievements.DoSaveAchieve(NumOfAchiFor);
            }
        }
    }
}
