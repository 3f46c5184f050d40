/*
 * Shows an achievement banner for about three seconds. TeXt stores the message and activates the
 * object; Update adds time while the banner is on, then clears the timer and hides the object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino
{
    public class Trofey : Achievements
    {
        float time;
        [SerializeField] private Text text;
        public bool TrofyOn = false;
        private string aa;
        private static Trofey instance;

        private void Start()
        {
            text.GetComponent<Text>();
            instance = this;
            // The object hides itself right after registering as instance; Update does not run
            // while it is inactive.
            gameObject.SetActive(false);
        }

        private void Update()
        {
            // The banner stays while time is at most 3, so it hides on the first frame after three
            // seconds.
            if (time <= 3 && TrofyOn)
            {
                time += Time.deltaTime;
            }
            else
            {
                time = 0;
                TrofyOn = false;
                gameObject.SetActive(false);
            }
        }

        public static void TeXt(string a)
        {
            instance.aa = a;
            instance.TrofyOn = true;
            instance.TeXT();
        }

        private void TeXT()
        {
            gameObject.SetActive(true);
            text.text = aa;
        }
    }
}
