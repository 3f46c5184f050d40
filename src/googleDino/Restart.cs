/*
 * Handles the restart button. It resets the day, night and moon statics, adds a thousandth of the
 * score to the saved savedAmountOfPonchics count and reloads the active scene. It saves the record
 * when the score matches or beats it, then zeros the score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace googleDino
{
    public class Restart : MonoBehaviour
    {
        [SerializeField] private GameObject text;

        public void buttonIsClick()
        {
            sky();
            // Reads Scores.intScore, so it has to run before the score is zeroed below.
            PlusToAmountOfPonchcs(Scores.intScore);
            SpecialAnimations.NowGoingSpecialAnimation = false;
            // LoadScene takes effect on the next frame, so the lines after it still run in this
            // call.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            Time.timeScale = 1f;
            // Record.Update has already lifted record to the score when the score was higher, so a
            // new best arrives here as an equal value, and <= lets SaveGame run for it.
            if (Record.record <= Scores.intScore)
            {
                Record.record = Scores.intScore;
                Record.SaveGame();
            }
            Scores.score = 0f;
            Scores.intScore = 0;
            Time.timeScale = 1f;
            text.SetActive(false);
        }

        private void sky()
        {
            MoonSpriteChange.FaseOfMoon = 0;
            Path.IsNight = false;
            electSpriteForMDEN.stageOfDay = 0;
            CheckHeavenlyBodyPos.resetStageOfMnS();
            
        }

        public void PlusToAmountOfPonchcs(int a)
        {
            // Integer division: score 2999 adds 2, score 999 adds nothing.
            a /= 1000;
            int AmountOfPonchcs = PlayerPrefsSafe.GetInt("savedAmountOfPonchics");
            AmountOfPonchcs += a;
            PlayerPrefsSafe.SetInt("savedAmountOfPonchics", AmountOfPonchcs);
        }
        
    }
}
