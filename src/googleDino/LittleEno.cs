/*
 * A companion that copies the hero's actions with a 0.1-second lag. Start binds three public
 * delegates to private handlers and registers this object as the hero's LE, so HeroController's
 * Go, Down and Jump reach it through goLE, downLE and jumpLE. Each handler Invokes the matching
 * action later. Its own collisions and height checks drive its landing and falling animations.
 */
using UnityEngine;

namespace googleDino
{
    public class LittleEno : MonoBehaviour
    {
        // delegate
        public System.Action goLE;
        public System.Action downLE;
        public System.Action jumpLE;

        // Fields of Script
        private float underLandY;
        private float underLandPreY;
        bool updateController;

        HeroController BigEno;

        private void Start()
        {
            goLE += toGo;
            downLE += toDown;
            jumpLE += toJump;

            BigEno = FindObjectOfType<HeroController>();
            BigEno.FindLE();
            // The direct assignment leaves the hero's LE pointing at this spawned copy rather than
            // the object it was cloned from.
            BigEno.LE = gameObject.GetComponent<LittleEno>();
        }

        // methods of action delegate
        private void toJump()
        {
            Invoke("Jump", 0.1f);
        }

        private void toDown()
        {
            Invoke("Down", 0.1f);
        }

        private void toGo()
        {
            Invoke("Go", 0.1f);
        }


        // Script of jump
        private void Update()
        {
            // Every third frame, the heights are compared. The first drop after a landing plays
            // the falling animation once, and updateController stays false until the next
            // OnCollisionEnter2D sets it again.
            if (Time.frameCount % 3 == 0)
            {
                underLandPreY = underLandY;
                underLandY = gameObject.transform.position.y;
                if (underLandY < underLandPreY && updateController == true)
                {
                    AfterJump();
                    updateController = false;
                }
            }
        }

        private void Jump()
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 4.5f);
        }

        private void Down()
        {
            gameObject.GetComponent<Animator>().SetTrigger("toDownLE");
        }

        private void Go()
        {
            gameObject.GetComponent<Animator>().SetTrigger("toGoLE");
        }

        private void AfterJump()
        {
            gameObject.GetComponent<Animator>().SetTrigger("toDownLE");
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            gameObject.GetComponent<Animator>().SetTrigger("toGoLE");
            // Re-arms the one-shot fall check, so each landing allows exactly one falling
            // animation afterwards.
            updateController = true;
        }

        private void OnCollisionExit2D(Collision2D collision)
        {
            gameObject.GetComponent<Animator>().SetTrigger("toJumpLE");
        }
    }
}
