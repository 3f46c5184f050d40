/*
 * TimeIsComing fetches this object's collider and body, pushes it rightward and runs one growth
 * step. Each step marks a special animation as running, which pauses spawner. Growth splits the
 * stretch from x -3.4 to -2.847 into five slices. Each time the object passes the next slice it
 * scales up by 0.1 and recomputes its collider offset. Once x reaches -2.847 it stops, clears the
 * flag and spawns newBD at that x and its current y.
 */
using UnityEngine;

namespace googleDino
{
    public class TimeToGraw : MonoBehaviour
    {
        
        
        [SerializeField] private Rigidbody2D LD;
        [SerializeField] private float speedOfRunLD;
        [SerializeField] private Collider2D collOfLd;

        public void TimeIsComing()
        {
            collOfLd = GetComponent<Collider2D>();
            LD = GetComponent<Rigidbody2D>();

            // Adds the speed only while x velocity is below it: at velocity 0 with speedOfRunLD 2
            // the result is 2, and at velocity 1 it is 3.
            if(LD.velocity.x < speedOfRunLD) { LD.velocity += new Vector2(speedOfRunLD, 0f); }
            GiveDavyBDVelocity();
        }
        [SerializeField]
        private Rigidbody2D newBD;
        Vector2 StartPosOfBD = new Vector2(-2.847f, -1.014f);
        Vector2 StartPosOfLD = new Vector2(-3.4f, -1.014f);
        private float stage = 1;
        private float minusOfColOffset;
        void GiveDavyBDVelocity()
        {
            SpecialAnimations.NowGoingSpecialAnimation = true;

            // w is -0.553 / 5, about -0.1106. With stage 1 the test passes once x is above about
            // -3.289, with stage 2 above -3.179, and so on. Stage 5 would need x above -2.847,
            // which the outer test excludes, so there are at most four growth steps, one per call.
            float w = (StartPosOfLD.x - StartPosOfBD.x) / 5;
            if (gameObject.transform.position.x < StartPosOfBD.x)
            {
                if((StartPosOfLD.x - gameObject.transform.position.x) < (w*stage))
                {
                    // Example: offset y 0.5 becomes 0.5 / 11 * 10 + 0.025, about 0.48.
                    minusOfColOffset = (collOfLd.offset.y / 11) * 10+ 0.025f;
                    gameObject.transform.localScale += new Vector3(0.1f, 0.1f, 0f);
                    collOfLd.offset = new Vector2(0.0f, minusOfColOffset);
                    stage += 1;

                }
            }
            else
            {
                // Every call made at x -2.847 or beyond stops the body, clears the flag and spawns
                // another newBD.
                LD.velocity = new Vector2(0f, 0f);
                SpecialAnimations.NowGoingSpecialAnimation = false;
                float K = gameObject.transform.position.y;
                Instantiate(newBD, new Vector3(StartPosOfBD.x, K, 0f), Quaternion.identity);
            }
        }
    }
}
