/*
 * Checks the menu scene through Launch: the first-launch language choice and its translations, the
 * Play transition and the one-time tutorial, the axe shop, the achievements list, deleting
 * progress and the best score. Tests that need earlier data pass a setup action that writes saved
 * values before the program starts again on them. Calling Start on an existing Launch restarts the
 * program on the same file.
 */
using googleDino;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenuJobs
    {
        [Fact]
        public void J1_TheFirstLaunchChoiceTranslatesTheMenuAndTheSettingsButtonTogglesThePanel()
        {
            Launch launch = new Launch();
            // On a first launch the menu shows the language choice, and the language panel's
            // English button is hidden.
            Assert.Equal("FirstRussian (0, 0) text=\"Русский\" color=#323232", launch.Look("FirstRussian"));
            Assert.Null(launch.Look("English"));

            // Choosing Russian removes the choice and translates the buttons. The best score line
            // appears only after 0.1 s.
            launch.Do("click FirstRussian");
            Assert.Null(launch.Look("FirstRussian"));
            Assert.Contains("text=\"Играть\"", launch.Look("Play"));
            Assert.Contains("text=\"Выбрать язык\"", launch.Look("SelectLanguage"));
            launch.Do("wait 0.1");
            Assert.Contains("text=\"Рекорд: 0\"", launch.Look("BestScore"));

            // SelectLanguage toggles the panel. Choosing English translates the menu back without
            // bringing the first-launch choice back.
            launch.Do("click SelectLanguage");
            Assert.NotNull(launch.Look("English"));
            launch.Do("click SelectLanguage");
            Assert.Null(launch.Look("English"));
            launch.Do("click SelectLanguage", "click English");
            Assert.Contains("text=\"Play\"", launch.Look("Play"));
            Assert.Null(launch.Look("FirstEnglish"));
        }

        [Fact]
        public void J1_TheGameFollowsTheSavedLanguage()
        {
            Launch launch = new Launch(() =>
            {
                // A saved language and FirstGame skip the first-launch choice, so Play finds no
                // FirstEnglish to click.
                PlayerPrefs.SetInt("language", 1);
                PlayerPrefs.SetInt("FirstGame", 1);
            }).Play();
            launch.Do("wait 40");
            // After 40 s the trophy and best score are in Russian, and the best starts with 10.
            // Hitting both cactus kinds covers whichever one is shown.
            Assert.Contains("text=\"Первые шаги\"", launch.Look("Trophy"));
            Assert.Contains("text=\"Рекорд: 10", launch.Look("BestScore"));
            launch.Do("hit Hero Cactus(Clone)", "hit Hero CactusDuo(Clone)");
            Assert.Contains("text=\"Игра окончена\"", launch.Look("GameOver"));
        }

        [Fact]
        public void J2_PlayAnimatesThenSwitchesToTheGameWhoseTutorialPlaysOnce()
        {
            Launch launch = new Launch();
            launch.Do("click FirstEnglish", "click Play");
            // Play triggers the menu panel at once and the dino between 0.9 and 1.1 s. The scene
            // is still Menu at 1.9 s, and the game scene with its start trigger is there by 2.1 s,
            // the wait Launch.Play uses.
            Assert.Contains("triggers=ToStart", launch.Look("MenuPanel"));
            launch.Do("wait 0.9");
            Assert.DoesNotContain("triggers", launch.Look("MenuDino"));
            launch.Do("wait 0.2");
            Assert.Contains("triggers=ToStart", launch.Look("MenuDino"));
            Assert.Contains("scene Menu", launch.Do("wait 0.8", "look"));
            Assert.Contains("Buttons (0, 0) triggers=start", launch.Do("wait 0.2", "look"));

            // After a death and a restart the tutorial does not start again, and FirstGame holds
            // 2.
            launch.Do("wait 3", "hit Hero Cactus(Clone)", "hit Hero CactusDuo(Clone)", "click Restart");
            Assert.Contains("triggers=NotStart", launch.Look("Buttons"));
            Assert.Equal(2, PlayerPrefs.GetInt("FirstGame"));
        }

        [Fact]
        public void J3_TheShopSellsTheAxeForDonutsOnce()
        {
            // With 7 saved donuts, the shop replaces the menu and shows the balance and an axe
            // price of 5.
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("savedAmountOfPonchics", 7));
            Assert.Null(launch.Look("ShopPanel"));
            launch.Do("click Shop");
            Assert.Null(launch.Look("Play"));
            Assert.Contains("text=\"7\"", launch.Look("Donuts"));
            Assert.Contains("text=\"5\"", launch.Look("AxePrice"));

            // Buying leaves 7 - 5 = 2 and marks the axe as sold.
            launch.Do("click Axe");
            Assert.Contains("text=\"2\"", launch.Look("Donuts"));
            Assert.Contains("text=\"sales\"", launch.Look("AxePrice"));
            launch.Do("click ShopBack");
            Assert.NotNull(launch.Look("Play"));

            // After a restart on the same file, clicking the sold axe again charges nothing, and
            // Axe stays 1.
            launch.Start();
            launch.Do("click Shop", "click Axe");
            Assert.Contains("text=\"2\"", launch.Look("Donuts"));
            Assert.Contains("text=\"sales\"", launch.Look("AxePrice"));
            Assert.Equal(1, PlayerPrefsSafe.GetInt("Axe"));
        }

        [Fact]
        public void J3_APriceAboveTheBalanceTurnsRedAndBuysNothing()
        {
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("savedAmountOfPonchics", 4));
            launch.Do("click Shop", "click Axe");
            // With 4 donuts the price of 5 turns red, and neither the balance nor Axe changes.
            Assert.Equal("AxePrice (0, 0) text=\"5\" color=#FF0000", launch.Look("AxePrice"));
            Assert.Equal(4, PlayerPrefsSafe.GetInt("savedAmountOfPonchics"));
            Assert.Equal(0, PlayerPrefsSafe.GetInt("Axe"));
        }

        [Fact]
        public void J4_EarnedAchievementsAreColouredAndTheListSnapsBack()
        {
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("DesertRunner", 1));
            launch.Do("click Achievements");
            // An earned achievement shows a white icon and blue text. An unearned one shows a grey
            // icon and grey text.
            Assert.Contains("image=#FFFFFF", launch.Look("DesertRunnerIcon"));
            Assert.Contains("color=#277DA6", launch.Look("DesertRunner"));
            Assert.Contains("image=#4C4C4C", launch.Look("FirstStepsIcon"));
            Assert.Contains("color=#808080", launch.Look("FirstSteps"));

            // The list is put at y 5, 13 and -7. It stays at 5, while 13 and -7 return to 0 within
            // 0.1 s.
            launch.Do("put AchievementsContent 0 5", "wait 0.1");
            Assert.StartsWith("AchievementsContent (0, 5)", launch.Look("AchievementsContent"));
            launch.Do("put AchievementsContent 0 13", "wait 0.1");
            Assert.StartsWith("AchievementsContent (0, 0)", launch.Look("AchievementsContent"));
            launch.Do("put AchievementsContent 0 -7", "wait 0.1");
            Assert.StartsWith("AchievementsContent (0, 0)", launch.Look("AchievementsContent"));
            launch.Do("click AchievementsBack");
            Assert.NotNull(launch.Look("Play"));
        }

        [Fact]
        public void J5_DeleteProgressClearsEverySavedValueAndReloadsTheMenu()
        {
            Launch launch = new Launch(() => PlayerPrefs.SetInt("savedResults", 300));
            // Deleting progress clears the saved best of 300 and the language. The menu reloads in
            // English with the first-launch choice shown again.
            launch.Do("click FirstRussian", "click DeleteProgress", "wait 0.1");
            Assert.Contains("text=\"Best: 0\"", launch.Look("BestScore"));
            Assert.NotNull(launch.Look("FirstEnglish"));
            Assert.False(PlayerPrefs.HasKey("language"));
        }

        [Fact]
        public void J6_TheBestScoreShowsInBothScenesAndRisesLive()
        {
            // The saved best of 50 shows in the menu and, one second into the game, in the game as
            // well. Two seconds later the running score has passed it, and the best reads 77.
            Launch launch = new Launch(() => PlayerPrefs.SetInt("savedResults", 50));
            launch.Do("wait 0.1");
            Assert.Contains("text=\"Best: 50\"", launch.Look("BestScore"));
            launch.Play();
            launch.Do("wait 1");
            Assert.Contains("text=\"Best: 50\"", launch.Look("BestScore"));
            launch.Do("wait 2");
            Assert.Contains("text=\"Best: 77\"", launch.Look("BestScore"));
        }
    }
}
