/*
 * Loops a palm across the screen. Start sets a constant leftward velocity of EnemySpeed *
 * fixedDeltaTime, with no score term. Each Update moves it back to (4.48, -0.61) once x is -2.471
 * or less. Example: EnemySpeed 100 with fixedDeltaTime 0.02 moves it 2 units per second.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace googleDino
{
    public class palmGo : MonoBehaviour
    {
        [SerializeField] private float EnemySpeed;
        private Vector2 K_vec;
        private Rigidbody2D pref;
        Vector2 startPos = new Vector2(4.48f, -0.61f);
        /// <summary>
        /// Set by each Start, so it refers to the palm that started last.
        /// </summary>
        public static palmGo instance;

        // Start is called before the first frame update
        void Start()
        {
            pref = GetComponent<Rigidbody2D>();
            instance = this;

            K_vec = new Vector2(-EnemySpeed * Time.fixedDeltaTime, 0f);
            pref.velocity = K_vec;
        }

        // Update is called once per frame
        void Update()
        {
            if (gameObject.transform.position.x <= -2.471f)
            {
                gameObject.transform.position = startPos;
            }
        }
    }
}
