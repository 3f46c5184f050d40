/*
 * Keeps the best score in the static record. Start picks the label prefix from the plain
 * PlayerPrefs "language" key and loads "savedResults". Every Update raises record to
 * Scores.intScore when the score passes it, then redraws the label. SaveGame writes record back,
 * and Restart calls it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino
{
    public class Record : MonoBehaviour
    {
        string language = "language";
        public static int record;
        [SerializeField] private Text label1;
        private int numLanguage;
        private string best;
        private void Update()
        {
            // record only grows here; it reaches storage only when SaveGame runs.
            if (record < Scores.intScore)
            {
                record = Scores.intScore;
            }

            label1.text = best + record.ToString();
        }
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
            if(numLanguage == 0)
            {
                best = "Best: ";
            }
            else
            {
                best = "Рекорд: ";
            }
            LoadGame();
        }
        public static void SaveGame()
        {
            PlayerPrefs.SetInt("savedResults", record);
        }
        void LoadGame()
        {
            try
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first run starts at 0.
                record = PlayerPrefs.GetInt("savedResults");
            }
            catch
            {
                record = 0;
            }
        }
    }
}
