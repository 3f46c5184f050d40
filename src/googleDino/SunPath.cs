/*
 * Moves the sun along marker points by day, mirroring Path's moon. It has a constant leftward x
 * speed, a y drift toward each point's height, and an index that advances as points are passed.
 * After the last point it resets and sets Path.IsNight, which stops the sun and starts the moon.
 */
using UnityEngine;

namespace googleDino
{
    public class SunPath : MonoBehaviour
    {
        private Vector2 StartPos = new Vector2(5.21f, -0.21f);
        [SerializeField] private Points[] pointsForMoonOrSun;
        public bool IsDay = true;
        private static float x = -0.2f;
        /// <summary>
        /// Static, so every SunPath shares this drift. It changes by 0.0001 per physics step and
        /// resets at the end of each day.
        /// </summary>
        private static float y = 0f;
        private int i;
        [SerializeField]
        private Rigidbody2D Sun;
        private Vector2 UNx;
        private Vector2 UNy = new Vector2(x, 0);
        private Vector2 SunTime = new Vector2(0, 0);

        /// <summary>
        /// Runs once per physics step, unlike Path's per-frame Update, so the drift speed does not
        /// depend on frame rate.
        /// </summary>
        void FixedUpdate()
        {
            if (!SpecialAnimations.NowGoingSpecialAnimation)
            {
                SunGo();
            }
        }

        void IfPointHier()
        {
            y += 0.0001f;
        }

        void IfPointBelow()
        {
            y -= 0.0001f;
        }

        private void SunGo()
        {
            if (!Path.IsNight)
            {
                UNx = new Vector2(x, y);
                if (pointsForMoonOrSun[i].transform.position.y > gameObject.transform.position.y)
                {
                    if (y <= 0.05f)
                    {
                        IfPointHier();
                    }
                    Sun.velocity = UNx;
                }
                else if (pointsForMoonOrSun[i].transform.position.y < gameObject.transform.position.y)
                {
                    if (y >= -0.05f)
                    {
                        IfPointBelow();
                    }
                    Sun.velocity = UNx;
                }
                else
                {
                    Sun.velocity = UNx;
                }

                // A point counts as passed once it is at or to the right of the sun; the Length
                // check keeps i from running past the array.
                if (pointsForMoonOrSun[i].transform.position.x >= gameObject.transform.position.x)
                {
                    Sun.velocity = UNx;
                    if (i < pointsForMoonOrSun.Length)
                    {
                        i++;
                    }
                }
                // This is reached in the same step that passes the last point, so the array is
                // never read at index Length.
                if (i == pointsForMoonOrSun.Length)
                {
                    gameObject.transform.position = StartPos;
                    i = 0;
                    y = 0;
                    // Resetting stage lets CheckHeavenlyBodyPos count markers again from the first
                    // one.
                    CheckHeavenlyBodyPos.stage = 0;
                    Path.IsNight = true;
                    try
                    {
                        changeSprOfVulkano.changeLight();
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                // At night the sun is held still with zero velocity.
                Sun.velocity = SunTime;
            }
        }
    }
}
