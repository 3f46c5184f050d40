/*
 * Moves the moon along a chain of marker points at night and ends the night at the last one. The
 * moon travels left at a fixed x speed, while a small static y drift steers it toward the current
 * point's height; passing a point advances the index. After the last point it advances the moon
 * phase, resets position, index and drift, and clears IsNight, which lets SunPath move the sun
 * again.
 */
using UnityEngine;

namespace googleDino
{
    public class Path : MonoBehaviour
    {
        [SerializeField] private Points[] pointsForMoonOrSun;
        public static int NumOfAchiSix = 5;
        /// <summary>
        /// Shared by every Path instance. y is the drift, changed by 0.0001 per call and reset at
        /// the end of each night.
        /// </summary>
        private static float x = -0.2f;
        private static float y = 0f;
        public static bool IsNight = false;
        private Vector2 StartPos = new Vector2(5.21f, -0.21f);
        private int i;
        [SerializeField]
        private Rigidbody2D moon;
        private Vector2 UNx;
        private Vector2 UNy = new Vector2(x, 0);
        private Vector2 SunTime = new Vector2(0, 0);


        void Start()
        {

        }

        void Update()
        {
            // While a special animation runs, moonGo is skipped and the body keeps its last
            // velocity.
            if (!SpecialAnimations.NowGoingSpecialAnimation)
            {
                moonGo();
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

        private void moonGo()
        {
            if (IsNight)
            {
                UNx = new Vector2(x, y);
                if (pointsForMoonOrSun[i].transform.position.x < gameObject.transform.position.x)
                {
                    moon.velocity = UNx;
                }
                if (pointsForMoonOrSun[i].transform.position.y > gameObject.transform.position.y)
                {
                    // The drift grows only while it is within about ±0.05, so starting from 0 it
                    // takes about 500 calls to reach that limit. Because Update calls this once
                    // per frame, the drift speed depends on the frame rate.
                    if (y <= 0.05f)
                    {
                        IfPointHier();
                    }
                    moon.velocity = UNx;
                }
                else if (pointsForMoonOrSun[i].transform.position.y < gameObject.transform.position.y)
                {
                    if (y >= -0.05f)
                    {
                        IfPointBelow();
                    }
                    moon.velocity = UNx;
                }
                else if (pointsForMoonOrSun[i].transform.position.y == gameObject.transform.position.y)
                {
                    moon.velocity = UNy;
                }

                // A point counts as passed once it is at or to the right of the moon, since the
                // moon moves leftward.
                if (pointsForMoonOrSun[i].transform.position.x >= gameObject.transform.position.x && i != pointsForMoonOrSun.Length)
                {
                    i++;
                }
                // This is reached in the same call that passes the last point, so
                // pointsForMoonOrSun[i] is never read with i equal to Length.
                if (i == pointsForMoonOrSun.Length)
                {
                    // Phases run from 0 to 10. The night that ends with phase 10 saves the
                    // achievement at index 5 and wraps the phase to 0.
                    if (MoonSpriteChange.FaseOfMoon < 10)
                    {
                        MoonSpriteChange.FaseOfMoon++;
                    }
                    else
                    {
                        Achievements.DoSaveAchieve(NumOfAchiSix);
                        MoonSpriteChange.FaseOfMoon = 0;
                    }
                    gameObject.transform.position = StartPos;
                    i = 0;
                    y = 0;
                    CheckHeavenlyBodyPos.stage = 0;
                    IsNight = false;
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
                moon.velocity = SunTime;
            }
        }
    }
}
