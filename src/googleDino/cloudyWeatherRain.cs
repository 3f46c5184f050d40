/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

namespace googleDino
{
    public class cloudyWeatherRain : MonoBehaviour
    {

    }
}
