/*
 * Moves a rock left at a score-dependent speed and recycles it. Touching a DestroyZone puts it
 * back at (4.75, StartYPos) as a random one of three rock types. Each frame it compares its own
 * stageOfDay with the global electSpriteForMDEN.stageOfDay. When they differ it advances its own
 * stage by one, wrapping after 3, and picks the sprite for the current type and stage. Speed is
 * recomputed every Update, so velocities set in Start or on collision last only until the next
 * frame.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace googleDino
{
    public class Rocks : MonoBehaviour
    {
        /// <summary>
        /// Base leftward speed; the score term in changeSpeed adds to it.
        /// </summary>
        [SerializeField] private float EnemySpeed;
        /// <summary>
        /// Height the rock returns to when recycled; x is fixed at 4.75.
        /// </summary>
        [SerializeField] private float StartYPos;
        private Vector2 K_vec;
        private Rigidbody2D pref;
        private Vector2 startPos;
        /// <summary>
        /// Sprites per rock type, indexed by stage 0 to 3, so each array needs four entries.
        /// </summary>
        [SerializeField] private Sprite[] rock1;
        [SerializeField] private Sprite[] rock2;
        [SerializeField] private Sprite[] rock3;

        /// <summary>
        /// Each Rocks keeps its own stage counter, so every rock in the scene follows the stage.
        /// </summary>
        public int stageOfDay = 0;
        /// <summary>
        /// Holds the global stage read each Update and is compared with stageOfDay to detect a
        /// change.
        /// </summary>
        int preStageOfDay = 0;
        /// <summary>
        /// Each Start overwrites this, so it refers to the rock that started last.
        /// </summary>
        static Rocks instance;

        private SpriteRenderer spriteRenderer;

        /// <summary>
        /// Starting rock type, 0 to 2, copied into NewRocks at Start. Start does not call
        /// electSprite, so the first sprite change comes with a stage change or a recycle.
        /// </summary>
        [SerializeField] private int rocks = 0;
        private int NewRocks;
        
        private float timer = 0;
        // Start is called before the first frame update
        void Start()
        {
            instance = this;
            spriteRenderer = GetComponent<SpriteRenderer>();
            stageOfDay = 0;
            preStageOfDay = 0;
            pref = GetComponent<Rigidbody2D>();
            startPos = new Vector2(4.75f, StartYPos);
            NewRocks = rocks;

            float K = Scores.intScore % 1000;
            // Example: EnemySpeed 2 at score 1500 gives -2 - 4 * 0.25 = -3. The 4.0 factor equals
            // 200 * fixedDeltaTime in changeSpeed when fixedDeltaTime is 0.02, and the first
            // Update recomputes the velocity anyway.
            K_vec = new Vector2(-EnemySpeed - 4.0f * (K / 2000.0f), 0f);
            pref.velocity = K_vec;


        }
        private void OnCollisionEnter2D(Collision2D collision)
        {
            DestroyZone destroy = collision.gameObject.GetComponent<DestroyZone>();
            if (destroy != null)
            {
                // Recycle instead of destroy: the same rock goes back to the right edge.
                gameObject.transform.position = startPos;
                // The upper bound is exclusive, so this gives 0 to 2, one per rock type.
                NewRocks = UnityEngine.Random.Range(0, 3);
                // The sprite uses the new type together with the rock's current stage.
                electSprite();

                float K = Scores.intScore % 1000;
                K_vec = new Vector2(-EnemySpeed - 200.0f * (K / 2000.0f) * Time.fixedDeltaTime, 0f);
                pref.velocity = K_vec;

            }
        }
        // Update is called once per frame
        void Update()
        {
            // The rock's own stage moves one step per frame while it differs from the global one.
            // Example: the global stage jumps from 0 to 2; the first frame sets stageOfDay to 1,
            // the second sets 2, and then they match.
            preStageOfDay = electSpriteForMDEN.stageOfDay;
            if (preStageOfDay != stageOfDay)
            {
                electStage();
            }

            changeSpeed();
        }

        public void changeSpeed()
        {
            float K = Scores.intScore % 1000;
            K_vec = new Vector2(-EnemySpeed - 200.0f * (K/2000.0f) * Time.fixedDeltaTime, 0f);
            pref.velocity = K_vec;
        }
        void electStage()
        {
            // Stages run 0, 1, 2, 3 and wrap back to 0, matching the four sprites per rock type.
            stageOfDay += 1;
            if (stageOfDay == 4)
            {
                stageOfDay = 0;
            }
            electSprite();
        }
        void electSprite()
        {
            // A NewRocks value outside 0 to 2 matches no case and leaves the sprite unchanged.
            switch (NewRocks)
            {
                case 0:
                    switch (stageOfDay)
                    {
                        case 0:
                            spriteRenderer.sprite = rock1[stageOfDay];
                            break;
                        case 1:
                            spriteRenderer.sprite = rock1[stageOfDay];
                            break;
                        case 2:
                            spriteRenderer.sprite = rock1[stageOfDay];
                            break;
                        case 3:
                            spriteRenderer.sprite = rock1[stageOfDay];
                            break;
                    }
                    break;
                case 1:
                    switch (stageOfDay)
                    {
                        case 0:
                            spriteRenderer.sprite = rock2[stageOfDay];
                            break;
                        case 1:
                            spriteRenderer.sprite = rock2[stageOfDay];
                            break;
                        case 2:
                            spriteRenderer.sprite = rock2[stageOfDay];
                            break;
                        case 3:
                            spriteRenderer.sprite = rock2[stageOfDay];
                            break;
                    }
                    break;
                case 2:
                    switch (stageOfDay)
                    {
                        case 0:
                            spriteRenderer.sprite = rock3[stageOfDay];
                            break;
                        case 1:
                            spriteRenderer.sprite = rock3[stageOfDay];
                            break;
                        case 2:
                            spriteRenderer.sprite = rock3[stageOfDay];
                            break;
                        case 3:
                            spriteRenderer.sprite = rock3[stageOfDay];
                            break;
                    }
                    break;
            }
        }
    }
}
