/*
 * Advances a static stage counter each time this body passes the next marker point. On each
 * advance it calls ScriptRainTime.MoonOrSunChangeDayTime, fires changeAnimation's trigger and
 * schedules electSpriteForMDEN's sprite step.
 */
using UnityEngine;

namespace googleDino
{
    public class CheckHeavenlyBodyPos : MonoBehaviour
    {
        [SerializeField]
        private Points[] point;
        public static int stage;

        void Start()
        {
            Transform TransAF = gameObject.GetComponent<Transform>();
            stage = 0;
        }

        private void Update()
        {
            // point[stage] is read before the stage < 2 test, so point needs at least three
            // entries; stage then stays at 2 until something resets it.
            if (point[stage].transform.position.x >= gameObject.transform.position.x && stage < 2)
            {
                ScriptRainTime.MoonOrSunChangeDayTime();
                goToAnim();
            }
        }

        private void goToAnim()
        {
            stage += 1;
            changeAnimation.ForChangeAnimation();
            electSpriteForMDEN.MethodStageOfDay();
        }

        public static void resetStageOfMnS()
        {
            stage = 0;
        }
    }
}
