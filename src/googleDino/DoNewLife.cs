/*
 * Two static flags, false at startup, that any script can read or set.
 */
using UnityEngine;

namespace googleDino
{
    public class DoNewLife : MonoBehaviour
    {
        public static bool IsDinoWithEgg = false;
        public static bool IsDinoWithLD = false;
    }
}
