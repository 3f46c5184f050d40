/*
 * A landed axe that the hero can collect. When the hero touches it, TakeAxe re-enables the throw
 * button and the axe is removed. Touching the DestroyZone found at Start also removes it. While it
 * rests on something, it slides left at a speed that grows with the score.
 */
using UnityEngine;

namespace googleDino
{
    public class AxeOnTheGround : MonoBehaviour
    {
        public int countOfUsing;
        public HeroController eno;
        Vector2 K_vec;
        public float axeSpeed;
        Rigidbody2D rig;
        DestroyZone destroyZone;

        void Start()
        {
            rig = gameObject.GetComponent<Rigidbody2D>();
            destroyZone = FindObjectOfType<DestroyZone>();
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            eno = collision.gameObject.GetComponent<HeroController>();

            if (eno != null)
            {
                eno.TakeAxe();
                Destroy(gameObject);
            }

            if (destroyZone == collision.gameObject.GetComponent<DestroyZone>())
            {
                Destroy(gameObject);
            }
        }


        private void OnCollisionStay2D(Collision2D collision)
        {
            float scoreHelper = Scores.intScore % 1000;
            // Only the score term is scaled by fixedDeltaTime. For example, with a score of 1500
            // and a 0.02 s step: 1500 % 1000 = 500, and 200 × 0.25 × 0.02 = 1, so the velocity is
            // -(axeSpeed + 1). The bonus resets every 1000 points.
            K_vec = new Vector2(-axeSpeed - (200f * (scoreHelper / 2000f)) * Time.fixedDeltaTime, 0f);
            rig.velocity = K_vec;
        }
    }

}
