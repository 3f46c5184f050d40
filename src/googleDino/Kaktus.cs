/*
 * Drives a cactus leftward every frame at a speed that grows with the score inside each block of
 * 1000 points. It publishes that velocity in the static KaktusVelocityNow, which DieManCantGo
 * reads. Touching an object with a DestroyZone destroys the kaktusic object.
 */
using UnityEngine;

namespace googleDino
{
    public class Kaktus : MonoBehaviour
    {
        private Rigidbody2D K_rig;
        private Vector2 K_vec;
        public static Vector2 KaktusVelocityNow;
        [SerializeField] private float EnemySpeed;
        [SerializeField] private Rigidbody2D pref;
        [SerializeField] private GameObject kaktusic;
        private void OnCollisionEnter2D(Collision2D collision)
        {
            DestroyZone destroy = collision.gameObject.GetComponent<DestroyZone>();
            if (destroy != null)
            {
                try
                {
                    Destroy(kaktusic);

                }
                catch
                {
                }
            }
        }
        private void Start()
        {
             pref.GetComponent<Rigidbody2D>();

        }

        // Update is called once per frame
        void Update()
        {
            // Only the score within the current thousand counts, so the speed drops back at 1000,
            // 2000 and so on. Example: score 1500 gives K 500 and an extra leftward 200 * 0.25 *
            // fixedDeltaTime, which is 1 unit per second when fixedDeltaTime is 0.02.
            float K = Scores.intScore % 1000;
            K_vec = new Vector2(-EnemySpeed - 200.0f *(K/2000.0f)*Time.fixedDeltaTime, 0f);
            pref.velocity = K_vec;
            // Static, so with several cacti the last one to update sets the value.
            KaktusVelocityNow = K_vec;

        }

        
    }
}
