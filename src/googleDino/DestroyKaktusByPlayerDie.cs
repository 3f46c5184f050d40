/*
 * Start records the instance, and the static DestroyMe destroys the GameObject of whichever
 * instance started last; touchMe calls it when a life is lost.
 */
using UnityEngine;

namespace googleDino
{
    public class DestroyKaktusByPlayerDie : MonoBehaviour
    {
        static DestroyKaktusByPlayerDie instance;
        private void Start()
        {
            instance = this;
        }
        public static void DestroyMe()
        {
            instance.DESTroy();
        }
        private void DESTroy()
        {
            Rigidbody2D pref = gameObject.GetComponent<Rigidbody2D>();
            try
            {
                Destroy(gameObject);
            }
            catch
            {
            }
        }
    }
}
