/*
 * Empty MonoBehaviour; it declares no fields or methods.
 */
using UnityEngine;

namespace googleDino
{
    public class jump : MonoBehaviour
    {
    }
}
