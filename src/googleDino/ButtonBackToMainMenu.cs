/*
 * Handles leaving a run for the menu. It resets the static day and night state, adds score/1000 to
 * the saved savedAmountOfPonchics count, unpauses time, stores a new best score and clears the
 * score.
 */
using UnityEngine;

namespace googleDino
{
    public class ButtonBackToMainMenu : MonoBehaviour
    {
        [SerializeField]
        private GameObject text;

        public void ButtonBackToMenuClick()
        {
            sky();
            // This call and the record check below both read Scores.intScore, so they must run
            // before it is zeroed.
            PlusToAmountOfPonchcs(Scores.intScore);
            SpecialAnimations.NowGoingSpecialAnimation = false;
            Time.timeScale = 1f;
            if (Record.record <= Scores.intScore)
            {
                Record.record = Scores.intScore;
                Record.SaveGame();
            }
            Scores.score = 0;
            Scores.intScore = 0;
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
            // Integer division gives one unit per full 1000 points, so 2750 becomes 2 and 999
            // becomes 0.
            a /= 1000;
            int b = PlayerPrefsSafe.GetInt("savedAmountOfPonchics");
            b += a;
            PlayerPrefsSafe.SetInt("savedAmountOfPonchics", b);
        }
    }
}
