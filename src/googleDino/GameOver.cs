/*
 * Fills the game-over label with English text when the saved "language" value is 0, and Russian
 * text for any other value. It then hides its own GameObject so the label starts invisible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino {
    public class GameOver : MonoBehaviour
    {
        string language = "language";
        public Text text;
        int numLanguage;

        private void Start()
        {
            try
            {
                numLanguage = PlayerPrefs.GetInt(language);
            }
            catch
            {
                numLanguage = 0;
            }

            if (numLanguage == 0)
            {
                text.GetComponent<Text>().text = "Game Over";
            }
            else
            {
                text.GetComponent<Text>().text = "Игра окончена";
            }
            // Start runs only once, so the text is already set whenever the object is activated
            // again later.
            gameObject.SetActive(false);
        }
    }
}
