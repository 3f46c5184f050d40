/*
 * Lets any code show the game-over object through a static call, which forwards to the instance
 * stored in Start.
 */
using UnityEngine;

namespace googleDino
{
    public class CanvassScript : MonoBehaviour
    {
        [SerializeField]
        private GameObject GameOver;
        private static CanvassScript instance;

        public static void TurnOnGameOver()
        {
            // Before Start has run, instance is null and this call throws.
            instance.turnOn();
        }

        private void turnOn()
        {
            GameOver.SetActive(true);
        }

        private void Start()
        {
            instance = this;
        }
    }
}
