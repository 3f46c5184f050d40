/*
 * Has no behaviour of its own; flyAxe and HeroController treat any collider carrying it as ground.
 */
using UnityEngine;

public class land : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
