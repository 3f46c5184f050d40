/*
 * Starts a run: it unpauses time, fires "ToStart" on the panel's Animator, then one second later
 * fires the same trigger on every object in objectsWithAnimation.
 */
using UnityEngine;

namespace googleDino
{
    public class ButtonPlayScr : MonoBehaviour
    {
        [SerializeField]
        private GameObject panel;
        public GameObject[] objectsWithAnimation;

        public void buttonIsClick()
        {
            Time.timeScale = 1f;
            panel.GetComponent<Animator>().SetTrigger("ToStart");
            // Invoke counts scaled time, so the timeScale of 1 set above is what lets this delay
            // elapse.
            Invoke ("AnimsBeforeGame", 1f);
        }
        void AnimsBeforeGame()
        {
            foreach (GameObject Game in objectsWithAnimation)
            {
                Game.GetComponent<Animator>().SetTrigger("ToStart");
            }
        }
    }
}
