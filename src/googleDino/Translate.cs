/*
 * Sets the captions of a list of UI objects to English or Russian and stores the player's choice.
 * Awake reads a language number from PlayerPrefs, where 0 means English and any other value means
 * Russian. It then copies strings from the matching array into each object's Text component by
 * index. The click handlers store 0 or 1 depending on isEnglish and reload the Menu scene, so the
 * choice is applied on the next Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace googleDino
{
    public class Translate : MonoBehaviour
    {
        /// <summary>
        /// Set per instance: true makes the click handlers choose English (0), and false chooses
        /// Russian (1).
        /// </summary>
        public bool isEnglish;
        private int numLanguage;
        /// <summary>
        /// Element i receives string i of the chosen array, so each element needs a Text component
        /// and the list may hold at most 19 entries in the arrays' order.
        /// </summary>
        public GameObject[] texts;
        private string language = "language";

        /// <summary>
        /// Ordered as six menu captions, nine achievement names, then four settings captions; the
        /// English array keeps the same order.
        /// </summary>
        private string[] rusTextsInString = {
            "Играть",
            "Магазин",
            "Достижения",
            "Настройки",
            "Дорогой игрок! Пончики нужны для покупки предметов в игре. Но я ещё не придумал какие предметы вы сможете получить... Однако, я рассмотрю все ваши предложения и пожелания в комментариях! Приятной игры :)",
            "Разработчик",

            "Первые шаги",
            "Бегун",
            "Марафонец",
            "Достучаться до небес",
            "Чудо рождения",
            "Новая луна",
            "Громоотвод",
            "Несгибаемый",
            "Жизнь - боль",

            "Дорогой игрок! Для отключения рекламы необходимо получить все достижения! Приятной игры :)",
            "Разработчик",
            "Стереть прогресс",
            "Выбрать язык"
        };

        private string[] engTextsInString =
        {
            "Play",
            "Shop",
            "Achievements",
            "Settings",
            "Dear player! Donuts are needed to buy items in the game. But I have not figured out what items you can get yet... However, I will consider all your suggestions and wishes in the comments! Have a nice game :)",
            "Developer",
            
            "First Steps",
            "Desert Runner",
            "Olympic Marathoner",
            "Heaven's Gate",
            "miracle Is birth",
            "New Moon Rising",
            "My Lightning Rod",
            "I'll not bend",
            "Life Is Pain",
            
            "The ads will turn off after you get all of the achievements. Have a nice game :)",
            "Developer",
            "Delete progress",
            "Select language"
        };

        void Awake ()
        {
            try {
                // A missing key gives 0, so a first launch shows English.
                numLanguage = PlayerPrefs.GetInt (language);
            }
            catch {
                numLanguage = 0;
            }
            // For example, a stored 1 or any other nonzero value leads to Russian.
            if (numLanguage == 0)
                TranslateToEng ();
            else
                TranslateToRus ();
        }
        
        public void IsClick()
        {
            if (isEnglish)
            {
                numLanguage = 0;
                PlayerPrefs.SetInt(language, numLanguage);
                // Reloading the scene runs Awake again on its Translate components, which then
                // read the value just stored.
                SceneManager.LoadScene("Menu");
            }
            else
            {
                numLanguage = 1;
                PlayerPrefs.SetInt(language, numLanguage);
                SceneManager.LoadScene("Menu");
            }
        }
        
        /// <summary>
        /// Behaves the same as IsClick.
        /// </summary>
        public void IsClickOnFirstTime()
        {
            if (isEnglish)
            {
                numLanguage = 0;
                PlayerPrefs.SetInt(language, numLanguage);
                SceneManager.LoadScene("Menu");
            }
            else
            {
                numLanguage = 1;
                PlayerPrefs.SetInt(language, numLanguage);
                SceneManager.LoadScene("Menu");
            }
        }

        private void TranslateToRus()
        {
            for (int i = 0; i < texts.Length; i++)
            {
                // For example, texts[0] gets "Играть".
                texts[i].GetComponent<Text>().text = rusTextsInString[i];
            }
        }

        private void TranslateToEng()
        {
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i].GetComponent<Text>().text = engTextsInString[i];
            }
        }
    }
}
