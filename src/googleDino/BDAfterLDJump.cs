/*
 * IFall stores a vertical offset and raises a static flag; the next Update on an object with this
 * script moves it by -2.847 in x and the stored offset in y, then clears the flag.
 */
using UnityEngine;

namespace googleDino
{
    //Убираем BD после прыжка LD
    public class BDAfterLDJump : MonoBehaviour
    {
        static float LDTrans;
        static bool methodOn = false;
        public static void IFall(float a)
        {
            LDTrans = a;
            methodOn = true;
        }
        private void Update()
        {
            if (methodOn)
            {
                fall();
            }
        }

        private void fall()
        {
            Transform rigidBody = gameObject.GetComponent<Transform>();
            gameObject.transform.Translate(new Vector3(-2.847f, LDTrans, 0f));
            methodOn = false;
        }
    }
}
