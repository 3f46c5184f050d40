/*
 * Holds the static flag that pauses sun and moon movement; Start clears it when this component
 * starts.
 */
using UnityEngine;

namespace googleDino
{
    public class SpecialAnimations : MonoBehaviour
    {
        public static bool NowGoingSpecialAnimation = false;

        void Start()
        {
            NowGoingSpecialAnimation = false;
        }
    }
}
