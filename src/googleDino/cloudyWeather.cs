/*
 * Holds one static flag, isRainigNow, which can be read without an instance.
 */
using UnityEngine;

namespace googleDino
{
    public class cloudyWeather : MonoBehaviour
    {
        public static bool isRainigNow;
    }
}
