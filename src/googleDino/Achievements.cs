/*
 * Tracks nine achievements whose counts live in PlayerPrefsSafe under the keys nameOfAcieve0 to
 * nameOfAcieve8. Start loads each count into a private static field and copies them into the
 * public NumOfAcvieve array by index. It then derives the isAciveTaked flags and allAchieveTaked,
 * and picks the display-name table from the plain PlayerPrefs "language" key. Other scripts call
 * the static DoSaveAchieve with an index, and touchMe passes 8 on each game over. That call raises
 * the count, marks it taken, hands the localized name to Trofey.TeXt and writes the count back, so
 * Start must have run first.
 */
using UnityEngine;

namespace googleDino
{
    public class Achievements : MonoBehaviour
    {
        /// <summary>
        /// Key of the language setting; unlike the achievement counts it is read through plain
        /// PlayerPrefs, not PlayerPrefsSafe.
        /// </summary>
        string language = "language";
        private int numLanguage;

        /// <summary>
        /// Achievement counts by index, in the same order as the nameOfAcieve keys and both display
        /// tables; static, so every script and every Achievements instance shares one array.
        /// </summary>
        public static int[] NumOfAcvieve = new int[9];
        /// <summary>
        /// Per-achievement copies of the stored counts; DoSaveAchieve updates the matching field
        /// and writes that value back to storage.
        /// </summary>
        private static int FirstSteps;
        private static int DesertRunner;
        private static int OlympicMarathoner;
        private static int HeavensGate;
        private static int AMiracleIsBorn;
        private static int NewMoonRising;
        private static int YoureMyLightningRod;
        private static int UnbendingChampion;
        private static int LifeIsPain;
        /// <summary>
        /// Storage keys for PlayerPrefsSafe, which stores values under a SHA-256 hash of the key,
        /// so renaming one makes existing saves read back as 0.
        /// </summary>
        private static string nameOfAcieve0 = "FirstSteps";
        private static string nameOfAcieve1 = "DesertRunner";
        private static string nameOfAcieve2 = "OlympicMarathoner";
        private static string nameOfAcieve3 = "Heaven'sGate";
        private static string nameOfAcieve4 = "AMiracleIsBorn";
        private static string nameOfAcieve5 = "NewMoonRising";
        private static string nameOfAcieve6 = "You'reMyLightningRod";
        private static string nameOfAcieve7 = "UnbendingChampion";
        private static string nameOfAcieve8 = "LifeIsPain";

        /// <summary>
        /// Display names in index order; entry 0 goes with nameOfAcieve0 and NumOfAcvieve[0].
        /// </summary>
        private static string[] engNameOfAcieve = new string[9] { "First Steps", "Desert Runner", "Olympic Marathoner", "Heaven's Gate", "AMiracle Is Born",
                                                                  "New Moon Rising", "You're My Lightning Rod", "Unbending Champion", "Life Is Pain" };

        private static string[] rusNameOfAcieve = new string[9] { "Первые шаги", "Бегун", "Марафонец", "Достучаться до небес", "Чудо рождения",
                                                                  "Новая луна", "Громоотвод", "Несгибаемый", "Жизнь - боль" };
        /// <summary>
        /// Points at one of the two name tables after Start; until then every entry is null.
        /// </summary>
        private static string[] nameOfAcieve = new string[9];

        [SerializeField] GameObject TrofeY;
        /// <summary>
        /// Taken flags by index; for indexes 0 to 7 DoSaveAchieve acts only while the flag is
        /// false, so each of them fires once.
        /// </summary>
        public static bool[] isAciveTaked = new bool[9];
        /// <summary>
        /// Set by Start to the Achievements that started last; DoSaveAchieve calls trofyOn on it.
        /// </summary>
        private static Achievements instance;

        /// <summary>
        /// Computed only in Start; DoSaveAchieve does not update it, so it reflects the state at
        /// load time.
        /// </summary>
        public static bool allAchieveTaked = false;


        // Start is called before the first frame update
        void Start()
        {
            instance = this;
            try
            {
                // PlayerPrefsSafe.GetInt yields 0 when the hashed key is absent or its check hash
                // does not match, so an empty save loads as 0.
                FirstSteps = PlayerPrefsSafe.GetInt(nameOfAcieve0);
            }
            catch
            {
                NumOfAcvieve[0] = 0;
            }

            try
            {
                DesertRunner = PlayerPrefsSafe.GetInt(nameOfAcieve1);
            }
            catch
            {
                NumOfAcvieve[1] = 0;
            }

            try
            {
                OlympicMarathoner = PlayerPrefsSafe.GetInt(nameOfAcieve2);
            }
            catch
            {
                NumOfAcvieve[2] = 0;
            }

            try
            {
                HeavensGate = PlayerPrefsSafe.GetInt(nameOfAcieve3);
            }
            catch
            {
                NumOfAcvieve[3] = 0;
            }

            try
            {
                AMiracleIsBorn = PlayerPrefsSafe.GetInt(nameOfAcieve4);
            }
            catch
            {
                NumOfAcvieve[4] = 0;
            }

            try
            {
                NewMoonRising = PlayerPrefsSafe.GetInt(nameOfAcieve5);
            }
            catch
            {
                NumOfAcvieve[5] = 0;
            }

            try
            {
                YoureMyLightningRod = PlayerPrefsSafe.GetInt(nameOfAcieve6);
            }
            catch
            {
                NumOfAcvieve[6] = 0;
            }

            try
            {
                UnbendingChampion = PlayerPrefsSafe.GetInt(nameOfAcieve7);
            }
            catch
            {
                NumOfAcvieve[7] = 0;
            }

            try
            {
                LifeIsPain = PlayerPrefsSafe.GetInt(nameOfAcieve8);
            }
            catch
            {
                NumOfAcvieve[8] = 0;
            }

            // Copy the loaded counts into the shared array so the index-based code below and in
            // DoSaveAchieve can use them.
            NumOfAcvieve[0] = FirstSteps;
            NumOfAcvieve[1] = DesertRunner;
            NumOfAcvieve[2] = OlympicMarathoner;
            NumOfAcvieve[3] = HeavensGate;
            NumOfAcvieve[4] = AMiracleIsBorn;
            NumOfAcvieve[5] = NewMoonRising;
            NumOfAcvieve[6] = YoureMyLightningRod;
            NumOfAcvieve[7] = UnbendingChampion;
            NumOfAcvieve[8] = LifeIsPain;

            // Achievements 0 to 7 count as taken at any nonzero count. Achievement 8 needs a count
            // of at least 99.
            allAchieveTaked = true;
            // Example: a save holding 1 for index 0, 0 for indexes 1 to 7 and 98 for index 8 marks
            // only index 0 taken; index 8 falls to the else branch at 98, so allAchieveTaked ends
            // false.
            for (int i = 0; i < NumOfAcvieve.Length; i++)
            {
                if (NumOfAcvieve[i] != 0 && i != 8)
                {
                    isAciveTaked[i] = true;
                }
                else if (i == 8 && NumOfAcvieve[i] >= 99)
                {
                    isAciveTaked[i] = true;
                }
                else
                {
                    isAciveTaked[i] = false;
                    allAchieveTaked = false;
                }
            }
            try
            {
                // Plain PlayerPrefs.GetInt returns 0 for a missing key, so a new install shows
                // English names.
                numLanguage = PlayerPrefs.GetInt(language);
            }
            catch
            {
                numLanguage = 0;
            }
            // 0 picks English; any other stored value picks Russian.
            if (numLanguage == 0)
            {
                nameOfAcieve = engNameOfAcieve;
            }
            else
            {
                nameOfAcieve = rusNameOfAcieve;
            }
        }

        /// <summary>
        /// Raises achievement a by one and announces it. Indexes 0 to 7 fire only once. Index 8
        /// counts calls and fires on the call that lifts its count from 98 to 99. An index outside
        /// 0 to 8 matches no case and does nothing.
        /// </summary>
        public static void DoSaveAchieve(int a)
        {
            switch (a)
            {
                case 0:
                    // Once a count for indexes 0 to 7 is nonzero, Start or this branch has marked
                    // it taken, so later calls skip it; a new save goes from 0 to 1 here.
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        FirstSteps = NumOfAcvieve[a];
                        // nameOfAcieve holds the table chosen in Start, so the name shown follows
                        // the language setting.
                        Trofey.TeXt(nameOfAcieve[a]);
                        // Persist right away so the achievement survives a restart; Start reads a
                        // nonzero count back as taken.
                        PlayerPrefsSafe.SetInt(nameOfAcieve0, FirstSteps);
                    }

                    break;
                case 1:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        DesertRunner = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve1, DesertRunner);
                    }

                    break;

                case 2:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        OlympicMarathoner = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve2, OlympicMarathoner);
                    }

                    break;

                case 3:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        HeavensGate = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve3, HeavensGate);
                    }

                    break;

                case 4:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        AMiracleIsBorn = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve4, AMiracleIsBorn);
                    }

                    break;

                case 5:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        NewMoonRising = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve5, NewMoonRising);
                    }

                    break;

                case 6:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        YoureMyLightningRod = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve6, YoureMyLightningRod);
                    }

                    break;

                case 7:
                    if (isAciveTaked[a] == false)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        UnbendingChampion = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve7, UnbendingChampion);
                    }

                    break;
                case 8:
                    // Example from an empty save: the first 98 calls take the next branch, raising
                    // the count from 0 to 98 silently. The 99th call lands here, sets 99, marks it
                    // taken and announces it, which matches Start treating 99 or more as taken.
                    if (isAciveTaked[a] == false && NumOfAcvieve[a] == 98)
                    {
                        NumOfAcvieve[a] += 1;
                        isAciveTaked[a] = true;
                        instance.trofyOn();
                        LifeIsPain = NumOfAcvieve[a];
                        Trofey.TeXt(nameOfAcieve[a]);
                        PlayerPrefsSafe.SetInt(nameOfAcieve8, LifeIsPain);
                    }
                    else
                    {
                        // Counts below 98 are saved after every call, so progress toward 99
                        // carries across sessions.
                        if (isAciveTaked[a] == false && NumOfAcvieve[a] < 98)
                        {
                            NumOfAcvieve[a] += 1;
                            LifeIsPain = NumOfAcvieve[a];
                            PlayerPrefsSafe.SetInt(nameOfAcieve8, LifeIsPain);
                        }
                        else
                        {
                            // A count below 98 with the taken flag set leads to
                            // PlayerPrefs.DeleteAll, which clears every stored preference,
                            // including the record, the language setting and every PlayerPrefsSafe
                            // value.
                            if (isAciveTaked[a] == true && NumOfAcvieve[a] < 98)
                            {
                                PlayerPrefs.DeleteAll();
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Reads the RectTransform of the TrofeY object assigned in the Inspector, so that field
        /// must be set before any achievement fires.
        /// </summary>
        public void trofyOn()
        {
            RectTransform vec = TrofeY.GetComponent<RectTransform>();
        }

    }
}
