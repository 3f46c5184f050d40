/*
 * A thrown axe. On spawn it is placed one unit ahead of the hero and launched with an impulse of
 * (flySpeed, 3) plus spin. Hitting a Kaktus destroys the cactus while the axe keeps flying.
 * Hitting ground ends the flight and, if throws remain, leaves an AxeOnTheGround to pick up.
 */
using UnityEngine;

namespace googleDino
{
    public class flyAxe : MonoBehaviour
    {
        public float torqueSpeed;
        public float flySpeed;
        public HeroController enoWithAxe;
        public AxeOnTheGround axeOnTheGround;
        public int usingCount;
        private void Start()
        {
            
            // A snapshot of ButtonAxe.axesCount, which IsClick has already decremented. After the
            // third throw it is 0, so that axe leaves nothing behind.
            usingCount = ButtonAxe.axesCount;
            Rigidbody2D rigib = gameObject.GetComponent<Rigidbody2D>();
            enoWithAxe = FindObjectOfType<HeroController>();
            gameObject.transform.position = new Vector2(enoWithAxe.transform.position.x + 1,enoWithAxe.transform.position.y);
            rigib.AddForce(new Vector2(flySpeed, 3f), ForceMode2D.Impulse);
            rigib.AddTorque(torqueSpeed);
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            // Ground is recognised only by the land component on the object that was hit.
            if (collision.gameObject.TryGetComponent<land>(out land land))
            {
                Vector2 vectorOfInstance = gameObject.transform.position;
                if (usingCount != 0)
                {
                    Instantiate(axeOnTheGround, vectorOfInstance, Quaternion.identity);
                }
                Destroy(gameObject);

            }

            else if(collision.gameObject.TryGetComponent<Kaktus>(out Kaktus kak))
            {
                Destroy(collision.gameObject);
            }
        }
    }
}
