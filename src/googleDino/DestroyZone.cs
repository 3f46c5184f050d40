/*
 * Marker component with no members; Kaktus and Rocks look for it on whatever they collide with.
 */
using UnityEngine;

namespace googleDino
{
    public class DestroyZone : MonoBehaviour
    {

    }
}
