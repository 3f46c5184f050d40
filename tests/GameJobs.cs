/*
 * Drives the game scene through Launch and checks its rules: scoring and milestones, jumps and
 * double jumps, obstacles and birds, deaths, the egg and the baby, the axe, the sky cycle, rain
 * and lightning, trophies, restarts with their ads, and the ads SDK start. Each test builds its
 * own Launch, which resets the game's statics and gives it a fresh saved-data file. Play then
 * takes it from the menu into MyDinoScene. Time passes only through "wait" commands, and results
 * come back as text lines from Look, Until and the console, or from PlayerPrefsSafe and
 * PlayerPrefs. Statics and the console are shared, so Launch's assembly attribute keeps these
 * tests from running in parallel.
 */
using System.Collections.Generic;
using System.Reflection;
using googleDino;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Tests
{
    public class GameJobs
    {
        /// <summary>
        /// Takes the text between the first pair of quotes in the Score line. For Score (0, 0)
        /// text="105" the split gives the pieces before, inside and after the quotes, and index 1
        /// parses to 105. It throws if no Score line is shown, because Look then returns null.
        /// </summary>
        static int Score(Launch launch) => int.Parse(launch.Look("Score").Split('"')[1]);

        [Fact]
        public void J7_TheScoreCountsAndMilestonesAwardAndShortenSpawns()
        {
            Launch launch = new Launch().Play();
            launch.Do("wait 4");
            // After four seconds of play the score must lie between 100 and 106.
            Assert.InRange(Score(launch), 100, 106);
            // Until looks, then waits one frame of 0.0167 s, for up to 37 × 60 + 1 = 2221 looks,
            // so the trophy must show within about 37 more seconds.
            Assert.NotNull(launch.Until("Trophy", "text=\"First Steps\"", 37));
            // When First Steps shows, the score is 1000 or 1001, and by then minusToSpawnTime has
            // become 0.1 and the award is saved.
            Assert.InRange(Score(launch), 1000, 1001);
            Assert.Equal(0.1f, spawner.minusToSpawnTime);
            Assert.Equal(1, PlayerPrefsSafe.GetInt("FirstSteps"));
        }

        [Fact]
        public void J7_UnbendingChampionNeeds2000PointsSinceTheLastDown()
        {
            Launch launch = new Launch().Play();
            // The Down press comes at 20 s. Seventy seconds after its release the trophy must
            // still be unsaved, and 12 s later it must be saved; the two waits bracket the
            // 2000-point span the name states.
            launch.Do("wait 20", "press Down", "release Down", "wait 70");
            Assert.Equal(0, PlayerPrefsSafe.GetInt("UnbendingChampion"));
            launch.Do("wait 12");
            Assert.Equal(1, PlayerPrefsSafe.GetInt("UnbendingChampion"));
        }

        [Fact]
        public void J7_AScoreThatJumpsAheadEndsTheGame()
        {
            Launch launch = new Launch().Play();
            launch.Do("wait 1");
            // Adding 21 to the static score between frames changes it outside the game's own
            // counting. One frame later the score reads 0 and Game Over shows.
            Scores.score += 21;
            launch.Do("wait 0.02");
            Assert.Contains("text=\"0\"", launch.Look("Score"));
            Assert.Contains("text=\"Game Over\"", launch.Look("GameOver"));
        }

        [Fact]
        public void J8_UpJumpsTheTopDoubleJumpsDownDropsAndLandingAppliesTheHeldButton()
        {
            Launch launch = new Launch().Play();
            launch.Do("press Up", "wait 0.1", "release Up");
            // Numbers lists the position first and then the velocity, so hero[1] is the height and
            // hero[3] the vertical speed. For Hero (-2.847, -1.014) sprite=hero velocity=(0, 0) it
            // returns -2.847, -1.014, 0, 0.
            float[] hero = Launch.Numbers(launch.Look("Hero"));
            Assert.True(hero[1] > -1f && hero[3] > 3f, "the hero rises");
            // 0.46 s after the first press, the DownCollider is shown and the UpCollider is not.
            launch.Do("wait 0.36");
            Assert.NotNull(launch.Look("DownCollider"));
            Assert.Null(launch.Look("UpCollider"));

            // A second Up at this point sets the vertical speed to 3 with the toJump trigger and
            // awards Heaven's Gate.
            launch.Do("press Up");
            Assert.Contains("velocity=(0, 3) triggers=toJump", launch.Look("Hero"));
            Assert.Contains("text=\"Heaven's Gate\"", launch.Look("Trophy"));
            launch.Do("release Up", "press Down");
            Assert.Matches(@"velocity=\(0, -6\) triggers=.*toDown", launch.Look("Hero"));

            Assert.Equal("Hero (-2.847, -1.014) sprite=hero velocity=(0, 0) triggers=toDown", launch.Until("Hero", "-1.014", 1));
            launch.Do("release Down");
            Assert.Contains("triggers=toRun", launch.Look("Hero"));
            Assert.NotNull(launch.Look("UpCollider"));
        }

        [Fact]
        public void J8_UpBelowTheTopOfTheJumpDoesNotDoubleJump()
        {
            Launch launch = new Launch().Play();
            // Here the second Up comes only 0.2 s after the first, earlier than the 0.46 s above.
            // The hero keeps rising at between 2 and 3 units a second, and Heaven's Gate stays
            // unsaved.
            launch.Do("press Up", "wait 0.1", "release Up", "wait 0.1", "press Up");
            float[] hero = Launch.Numbers(launch.Look("Hero"));
            Assert.True(hero[1] < -0.035f && hero[3] > 2f && hero[3] < 3f, "the hero still rises from the first jump");
            Assert.Equal(0, PlayerPrefsSafe.GetInt("Heaven'sGate"));
        }

        [Fact]
        public void J9_ObstaclesMoveAndLeaveAtTheDestroyZoneRocksAndPalmsComeBack()
        {
            Launch launch = new Launch().Play();
            string look = launch.Do("wait 5", "look");
            // Five seconds in, a cactus of one of the two kinds sits on the ground at y -1.014 and
            // moves left at 2 and a fraction units a second. Its sprite name ends in M, D, E or N,
            // and no bird is shown yet.
            Assert.Matches(@"Cactus(Duo)?\(Clone\) \(\S+, -1.014\) sprite=cactus(Duo)?[MDEN] velocity=\(-2.\d+, 0\)", look);
            Assert.DoesNotMatch("Bird", look);

            // Rocks drift to x -5 and something, then reappear near x 4 within a second. Palms go
            // from x -2.4 back to x 4.4 within a tenth of a second.
            Assert.NotNull(launch.Until("Rock", "(-5.", 5));
            Assert.StartsWith("Rock (4.", launch.Until("Rock", "(4.", 1));
            Assert.NotNull(launch.Until("Palm", "(-2.4", 7));
            Assert.StartsWith("Palm (4.4", launch.Until("Palm", "(4.4", 0.1f));
            // After ten more seconds, no cloned object may stand left of x -5.6.
            foreach (string line in launch.Do("wait 10", "look").Split('\n'))
                if (line.Contains("(Clone)")) Assert.True(Launch.Numbers(line)[0] > -5.6f, line);
        }

        [Fact]
        public void J9_From1400PointsBirdsComeWithTheSpriteOfTheirTime()
        {
            Launch launch = new Launch().Play();
            // After 55 s no bird is shown. The loop then waits one frame at a time, for at most
            // 1200 frames (about 20 s), until a bird line starts at x 4.7, so the line checked
            // belongs to a freshly spawned bird.
            launch.Do("wait 55");
            Assert.DoesNotContain("Bird", launch.Do("look"));
            string bird = null;
            for (int frame = 0; bird == null && frame < 1200; frame++)
            {
                launch.Do("wait 0.0167");
                bird = System.Array.Find(launch.Do("look").Split('\n'), l => l.Contains("Bird(Clone) (4.7"));
            }
            // Path.IsNight decides which sprite name the new bird must carry.
            Assert.Contains(Path.IsNight ? "Night" : "Day", bird);
        }

        [Fact]
        public void J10_ACactusWithoutTheBabyEndsTheGameAndCountsADeath()
        {
            Launch launch = new Launch().Play();
            launch.Do("wait 2");
            // Hit touches the hero to the first cactus or bird in the look, and fails if none is
            // shown.
            launch.Hit("Hero");
            Assert.Contains("text=\"Game Over\"", launch.Look("GameOver"));
            Assert.NotNull(launch.Look("Restart"));
            string score = launch.Look("Score");
            // A second after the death the score line must be unchanged.
            launch.Do("wait 1");
            Assert.Equal(score, launch.Look("Score"));
            Assert.Equal(1, PlayerPrefsSafe.GetInt("LifeIsPain"));
            // The first death only raises the count to 1, so no trophy shows.
            Assert.Null(launch.Look("Trophy"));
        }

        [Fact]
        public void J10_TheNinetyNinthDeathAwardsLifeIsPain()
        {
            // The count of 98 is written in a first start, and the program then starts again on
            // it, so this death is the 99th.
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("LifeIsPain", 98)).Play();
            launch.Do("wait 2");
            launch.Hit("Hero");
            Assert.Contains("text=\"Life Is Pain\"", launch.Look("Trophy"));
            Assert.Equal(99, PlayerPrefsSafe.GetInt("LifeIsPain"));
        }

        [Fact]
        public void J11_TheEggTheBabyAndTheSecondChance()
        {
            Launch launch = new Launch().Play();
            // Waits up to 85 s for the hero's triggers to include TakeLE. While they do, the Up
            // button is hidden and the hero stands still.
            Assert.NotNull(launch.Until("Hero", "TakeLE", 85));
            Assert.Null(launch.Look("Up"));
            launch.Do("wait 1");
            Assert.Contains("velocity=(0, 0)", launch.Look("Hero"));
            // Within 1.2 s more the hero switches to toRunWLE and the Up button returns.
            Assert.Contains("triggers=toRunWLE", launch.Until("Hero", "toRunWLE", 1.2f));
            Assert.NotNull(launch.Look("Up"));

            // Within another 85 s the baby must reach x -3.4 on the ground, and its trophy must
            // show.
            Assert.NotNull(launch.Until("Baby(Clone)", "(-3.4, -1.014)", 85));
            Assert.Contains("text=\"AMiracle Is Born\"", launch.Look("Trophy"));
            // 0.05 s after the Up press the baby has not moved. After 0.15 s it rises faster than
            // 3 units a second, so it follows the hero's jump about 0.1 s late.
            launch.Do("wait 0.5", "press Up", "wait 0.05");
            Assert.Contains("velocity=(0, 0)", launch.Look("Baby(Clone)"));
            launch.Do("wait 0.1", "release Up");
            Assert.True(Launch.Numbers(launch.Look("Baby(Clone)"))[3] > 3f, "the baby jumps 0.1 s after the hero");

            launch.Do("wait 2");
            // When the hero dies while the baby is there, the hero's line disappears. The baby
            // stays at its spot with the toGoLE and ToGraw triggers.
            launch.Hit("Hero");
            string look = launch.Do("look");
            Assert.DoesNotContain("\nHero (", look);
            Assert.Contains("Baby(Clone) (-3.4, -1.014) sprite=baby velocity=(0, 0) triggers=toGoLE,ToGraw", look);
            launch.Do("wait 1");
            float[] baby = Launch.Numbers(launch.Look("Baby(Clone)"));
            // A second later the baby is right of x -3.2 and moving right faster than 1.2, and the
            // third number pair in its line starts at 0.48.
            Assert.True(baby[0] > -3.2f && baby[2] > 1.2f && baby[4] == 0.48f, "the baby runs on and grows");
            launch.Do("wait 0.5");
            // Half a second after that the baby is gone and a Hero(Clone) has taken its place. Up
            // now makes that clone rise faster than 3.
            Assert.Null(launch.Look("Baby(Clone)"));
            launch.Do("press Up", "wait 0.1");
            Assert.True(Launch.Numbers(launch.Look("Hero(Clone)"))[3] > 3f, "Up drives the new hero");
        }

        [Fact]
        public void J12_TheAxeFliesDestroysACactusAndLeavesAPickupThatGivesItBack()
        {
            // One saved axe purchase shows the axe bar at 0.999.
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("Axe", 1)).Play();
            Assert.Contains("fill=0.999", launch.Look("AxeBar"));
            // The axe is thrown two seconds in. It starts at (-1.847, -1.014) flying at (3, 3),
            // and its button hides.
            launch.Do("wait 2", "click AxeButton");
            Assert.Null(launch.Look("AxeButton"));
            Assert.Equal("Axe(Clone) (-1.847, -1.014) sprite=axe velocity=(3, 3)", launch.Look("Axe(Clone)"));
            // Hit sends the axe into the first obstacle shown, after which no cactus of either
            // kind is left in the look.
            launch.Hit("Axe(Clone)");
            Assert.DoesNotContain("Cactus", launch.Do("look"));

            // Within a second, a pickup moving left appears and the axe is gone. Touching the
            // pickup to the hero removes it and sets the bar to 0.666.
            Assert.NotNull(launch.Until("AxePickup(Clone)", "velocity=(-1", 1));
            Assert.Null(launch.Look("Axe(Clone)"));
            launch.Do("hit Hero AxePickup(Clone)");
            Assert.Null(launch.Look("AxePickup(Clone)"));
            Assert.Contains("fill=0.666", launch.Look("AxeBar"));
        }

        [Fact]
        public void J12_TheLastAxeLeavesNoPickup()
        {
            Launch launch = new Launch(() => PlayerPrefsSafe.SetInt("Axe", 1)).Play();
            // Each of two rounds throws the axe and waits up to a second for a pickup, since an
            // empty part matches any line, then collects it.
            for (int axe = 0; axe < 2; axe++)
            {
                launch.Do("click AxeButton");
                Assert.NotNull(launch.Until("AxePickup(Clone)", "", 1));
                launch.Do("hit Hero AxePickup(Clone)");
            }
            // The third throw leaves no pickup, and the button stays hidden.
            launch.Do("click AxeButton", "wait 1");
            Assert.Null(launch.Look("AxePickup(Clone)"));
            Assert.Null(launch.Look("AxeButton"));
        }

        [Fact]
        public void J13_TheSunAndTheMoonTurnTheDayAndTheMoonsPhases()
        {
            Launch launch = new Launch().Play();
            // A copy of the Rocks object lets the test check that a clone changes its sprite
            // together with the original.
            Object.Instantiate(Object.FindObjectOfType<Rocks>().gameObject);
            // C# evaluates the left operand first, so the half-second wait runs before the Sun is
            // looked at. Its x must then be below 5.21.
            Assert.True(Launch.Numbers(launch.Do("wait 0.5") + launch.Look("Sun"))[0] < 5.21f, "the sun moves");
            // The Sky gets the MtDtEtNt triggers. Its sprite then passes through Dsprite, Esprite
            // and Nsprite and ends at Msprite. Meanwhile the rocks and their clone take rock1D,
            // the Volcano gets its trigger, and the Moon first moves left at 0.2 and then stops on
            // moon1.
            Assert.Contains("triggers=MtDtEtNt", launch.Until("Sky", "MtDtEtNt", 1.5f));
            Assert.Contains("sprite=Dsprite", launch.Until("Sky", "Dsprite", 1.1f));
            Assert.Contains("sprite=rock1D", launch.Do("wait 0.02") + launch.Look("Rock"));
            Assert.Contains("sprite=rock1D", launch.Look("Rock(Clone)"));
            Assert.NotNull(launch.Until("Sky", "Esprite", 2));
            Assert.NotNull(launch.Until("Volcano", "VulkanoTrigger", 2));
            Assert.Contains("velocity=(-0.2, 0)", launch.Look("Moon"));
            Assert.NotNull(launch.Until("Sky", "Nsprite", 3));
            Assert.NotNull(launch.Until("Moon", "moon1 velocity=(0, 0)", 3));
            Assert.Contains("sprite=Msprite", launch.Look("Sky"));

            // Within up to 65 s the moon reaches moon10. The New Moon Rising trophy follows, and
            // one frame later the moon shows moon0.
            Assert.NotNull(launch.Until("Moon", "moon10", 65));
            Assert.Contains("text=\"New Moon Rising\"", launch.Until("Trophy", "New Moon Rising", 8));
            Assert.Contains("sprite=moon0", launch.Do("wait 0.02") + launch.Look("Moon"));
        }

        [Fact]
        public void J14_RainStrikesCactiAndADoubleJumpInTheRainKillsTheHero()
        {
            Launch launch = new Launch().Play();
            // Setting chanceOfRain to 100 on the live script makes the cloud appear within 1.5 s.
            Object.FindObjectOfType<ScriptRainTime>().chanceOfRain = 100;
            Assert.NotNull(launch.Until("Cloud", "cloud", 1.5f));
            // Both cactus kinds are put at x 2 on the ground, so a cactus stands where a bolt can
            // strike it.
            launch.Do("wait 3.9", "put Cactus(Clone) 2 -1.014", "put CactusDuo(Clone) 2 -1.014");
            string bolt = launch.Until("Lightning(Clone)", "scale", 0.2f);
            float[] at = Launch.Numbers(bolt);
            // The bolt's first pair has y -0.007, and its second pair must exceed 1.
            Assert.Equal(-0.007f, at[1]);
            Assert.True(at[3] > 1f, "the bolt reaches from the cloud to the cactus");
            float[] cloud = Launch.Numbers(launch.Look("Cloud"));
            // toCloud is the negated angle from the bolt to the cloud, in degrees. With the cloud
            // straight above, Atan2(0, dy) is 0 and toCloud is 0. One unit right and one up gives
            // Atan2(1, 1) = 45° and toCloud = -45. Clamped to ±60, it must match the bolt's z
            // rotation to one decimal place.
            double toCloud = -System.Math.Atan2(cloud[0] - at[0], cloud[1] - at[1]) * 180 / System.Math.PI;
            Assert.Equal(System.Math.Clamp(toCloud, -60, 60), Object.FindObjectOfType<NewLightning>().transform.eulerAngles.z, 1);
            launch.Do("wait 0.1");
            // A tenth of a second later the bolt is gone.
            Assert.Null(launch.Look("Lightning(Clone)"));

            // Up, release, then Up again 0.44 s later makes a double jump in the rain. The trophy
            // shows and a bolt appears at (-1.002, 0.603). Game Over must come between 0.35 and
            // 0.45 s after that.
            launch.Do("press Up", "wait 0.1", "release Up", "wait 0.34", "press Up", "release Up");
            Assert.Contains("text=\"You're My Lightning Rod\"", launch.Look("Trophy"));
            Assert.StartsWith("Lightning(Clone) (-1.002, 0.603)", launch.Look("Lightning(Clone)"));
            launch.Do("wait 0.35");
            Assert.Null(launch.Look("GameOver"));
            launch.Do("wait 0.1");
            Assert.Contains("text=\"Game Over\"", launch.Look("GameOver"));
        }

        [Fact]
        public void J14_RainStopsAfterNinetySeconds()
        {
            Launch launch = new Launch().Play();
            // Rain lasts 90 s from when the cloud is first seen. The cloud is still there at 89.9
            // s and gone by 90.1 s, and NowRaining is false.
            Object.FindObjectOfType<ScriptRainTime>().chanceOfRain = 100;
            Assert.NotNull(launch.Until("Cloud", "cloud", 1.5f));
            launch.Do("wait 89.9");
            Assert.NotNull(launch.Look("Cloud"));
            launch.Do("wait 0.2");
            Assert.Null(launch.Look("Cloud"));
            Assert.False(ScriptRainTime.NowRaining);
        }

        [Fact]
        public void J15_AnAchievementShowsForThreeSecondsAndIsAwardedOnce()
        {
            Launch launch = new Launch().Play();
            // The trophy must still show 2.9 s after it appeared and be gone by 3.1 s.
            Assert.NotNull(launch.Until("Trophy", "First Steps", 41));
            launch.Do("wait 2.9");
            Assert.NotNull(launch.Look("Trophy"));
            launch.Do("wait 0.2");
            Assert.Null(launch.Look("Trophy"));

            // After a death and a restart, 42 s passes the time at which First Steps came before,
            // yet it does not show again. Its saved value stays 1.
            launch.Hit("Hero");
            launch.Do("click Restart", "wait 42");
            Assert.Null(launch.Look("Trophy"));
            Assert.Equal(1, PlayerPrefsSafe.GetInt("FirstSteps"));
        }

        [Fact]
        public void J16_RestartAndMenuCreditDonutsSaveTheRecordResetTheSkyAndEveryFifthShowsAnAd()
        {
            // The ad counter is written with plain PlayerPrefs, unlike the PlayerPrefsSafe values,
            // and starts at 3 here.
            Launch launch = new Launch(() => PlayerPrefs.SetInt("keyForEnumOfAds", 3)).Play();
            // 45 s of play moves the moon off moon0. The restart after the death shows no ad. It
            // reloads the scene with the moon at moon0, credits one donut and saves a record
            // between 1100 and 1130.
            launch.Do("wait 45");
            Assert.DoesNotContain("sprite=moon0", launch.Look("Moon"));
            launch.Hit("Hero");
            string restart = launch.Do("click Restart");
            Assert.DoesNotContain("Showing Ad", restart);
            Assert.Contains("scene MyDinoScene", launch.Do("wait 0.1", "look"));
            Assert.Contains("sprite=moon0", launch.Look("Moon"));
            Assert.Equal(1, PlayerPrefsSafe.GetInt("savedAmountOfPonchics"));
            Assert.InRange(PlayerPrefs.GetInt("savedResults"), 1100, 1130);

            // The next exit, through the menu, shows the interstitial and loads it again. The
            // two-second second game adds no donut.
            launch.Do("wait 2");
            launch.Hit("Hero");
            string menu = launch.Do("click Menu");
            Assert.Contains("Showing Ad: Interstitial_Android\nLoading Ad: Interstitial_Android\nUnity Ads initialization complete.", menu);
            Assert.Contains("scene Menu", launch.Do("look"));
            Assert.Equal(1, PlayerPrefsSafe.GetInt("savedAmountOfPonchics"));
        }

        [Fact]
        public void J16_NoAdOnceAllNineAchievementsAreEarned()
        {
            Launch launch = new Launch(() =>
            {
                // Eight names set to 1, plus a LifeIsPain count of 99, make nine achievements.
                // With the counter at 4, this restart would otherwise be the exit that showed an
                // ad above.
                foreach (string name in new[] { "FirstSteps", "DesertRunner", "OlympicMarathoner", "Heaven'sGate", "AMiracleIsBorn", "NewMoonRising", "You'reMyLightningRod", "UnbendingChampion" })
                    PlayerPrefsSafe.SetInt(name, 1);
                PlayerPrefsSafe.SetInt("LifeIsPain", 99);
                PlayerPrefs.SetInt("keyForEnumOfAds", 4);
            }).Play();
            launch.Do("wait 2");
            launch.Hit("Hero");
            Assert.DoesNotContain("Showing Ad", launch.Do("click Restart"));
            // A score of 1 shortly after the restart shows that the new game has begun.
            Assert.Contains("text=\"1\"", launch.Do("wait 0.05") + launch.Look("Score"));
        }

        [Fact]
        public void J16_AnAdThatFailsToShowStillRestarts()
        {
            // The SDK's private static ready set is emptied through reflection. The show attempt
            // then prints an error, and the restart must still go through.
            Launch launch = new Launch(() => PlayerPrefs.SetInt("keyForEnumOfAds", 4)).Play();
            ((HashSet<string>)typeof(Advertisement).GetField("ready", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            launch.Do("wait 2");
            launch.Hit("Hero");
            Assert.Contains("Error showing Ad Unit Interstitial_Android", launch.Do("click Restart"));
            Assert.Contains("text=\"1\"", launch.Do("wait 0.05") + launch.Look("Score"));
        }

        [Fact]
        public void J17_TheAdsSdkStartsAndTheInterstitialLoads()
        {
            // The Launch constructor alone prints the SDK's initialization message. The
            // interstitial loads only once Play has entered the game.
            Launch launch = new Launch();
            Assert.Contains("Unity Ads initialization complete.", launch.Printed);
            Assert.DoesNotContain("Loading Ad", launch.Printed);
            launch.Play();
            Assert.Contains("Loading Ad: Interstitial_Android", launch.Printed);
        }
    }
}
