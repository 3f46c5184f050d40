/*
 * While the static DieManNeedGo flag is true, each Update copies Kaktus.KaktusVelocityNow into the
 * body, so it drifts left with the obstacles. At x of -4.5 or less it clears the flag, which stops
 * every instance, and destroys itself.
 */
using UnityEngine;

namespace googleDino
{
    public class DieManCantGo : MonoBehaviour
    {
        public static bool DieManNeedGo = false;
        [SerializeField] private Rigidbody2D DavyBD;
        private void DieManGo()
        {
            DavyBD = GetComponent<Rigidbody2D>();
            if (gameObject.transform.position.x > -4.5)
            {
                DavyBD.velocity = Kaktus.KaktusVelocityNow;

            }
            else
            {
                DieManNeedGo = false;
                Destroy(gameObject);
            }
        }
        void Update()
        {
            if (DieManNeedGo)
            {
                DieManGo();
            }
        }
    }
}
