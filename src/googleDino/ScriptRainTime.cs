/*
 * Decides at each day-stage change whether rain starts, and ends the rain after 90 seconds. While
 * NowRaining is set, no new roll is made.
 */
using UnityEngine;

namespace googleDino
{
    public class ScriptRainTime : MonoBehaviour
    {
        public static bool NowRaining;
        private static ScriptRainTime instance;
        private Animator animator;

        public float chanceOfRain;

        void Start()
        {
            NowRaining = false;
            instance = this;
            animator = this.GetComponent<Animator>();
        }

        public static void MoonOrSunChangeDayTime()
        {
            if (!NowRaining)
            {
                instance.isRainMustStart();
            }
        }

        private void isRainMustStart()
        {
            // The integer Random.Range excludes its maximum, giving 1 to 99. With chanceOfRain at
            // 30, values 1 to 29 start rain, which is 29 chances in 99.
            if (Random.Range(1, 100) < chanceOfRain)
            {
                startRaining();
            }
        }

        private void startRaining()
        {
            NowRaining = true;
            // The same "endRain" trigger fires now and again after 90 seconds; NowRaining is
            // cleared only with the second one.
            TurnOnTrigger();
            Invoke("TurnOnTrigger1", 90f);
        }
        private void TurnOnTrigger()
        {
            animator.SetTrigger("endRain");
        }

        private void TurnOnTrigger1()
        {
            animator.SetTrigger("endRain");
            NowRaining = false;
        }
    }
}
