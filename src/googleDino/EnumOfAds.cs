/*
 * Counts returns from a finished game and shows an interstitial ad on every fifth one, unless all
 * achievements are taken. ShowADS records where to go next, and ReturnGame performs that step. It
 * runs either at once or later from InterstitialAdExample's completion or failure callback.
 */
using UnityEngine;

namespace googleDino
{
    public class EnumOfAds : MonoBehaviour
    {
        string enumOfADS = "keyForEnumOfAds";
        public int adsEnum;
        public InterstitialAdExample ads;
        public ButtonBackToMainMenu buttonBackToMainMenu;
        public MenuManager menuManager;
        public Restart restart;
        bool isToMenu;
        private void Start()
        {
            try
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so the count starts at zero on
                // the first run.
                adsEnum = PlayerPrefs.GetInt(enumOfADS);
            }
            catch
            {
                adsEnum = 0;
            }
        }

        public void ShowADS(bool toMenu)
        {
            // The count is incremented and saved before the check. For example, a stored 4 becomes
            // 5, and since 5 % 5 == 0, the ad is shown.
            adsEnum += 1;
            PlayerPrefs.SetInt(enumOfADS, adsEnum);

            // This is kept in a field because ReturnGame may run later, from an ad callback, after
            // this call has already returned.
            isToMenu = toMenu;

            if (adsEnum % 5 == 0 && !Achievements.allAchieveTaked)
            {
                // Here the game resumes when the ad completes or fails to show and calls ReturnGame.
                ads.ShowAd();
            }
            else
            {
                ReturnGame();
            }
        }

        public void ReturnGame()
        {
            if (isToMenu)
            {
                menuManager.isClick();
                buttonBackToMainMenu.ButtonBackToMenuClick();
            }
            else
            {
                restart.buttonIsClick();
            }
        }

    }
}
