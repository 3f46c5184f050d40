/*
 * Builds the achievement screen at menu start. It reads nine saved counters by key and copies them
 * into the static NumOfAcvieve array. It then decides which achievements count as earned, storing
 * the result in isAciveTaked, and recolors the matching UI entries. Each achievement owns two
 * consecutive slots of achieves, so that array needs eighteen entries.
 */
using UnityEngine;

namespace googleDino
{
    public class MenuAchievements : MonoBehaviour
    {
        /// <summary>
        /// These are holding fields for the nine saved values. Because they are static, a field
        /// keeps its previous value when its read fails.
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
        /// Public shared copy of the nine counters, in the same order as the keys below.
        /// </summary>
        public static int[] NumOfAcvieve = new int[9];
        /// <summary>
        /// These are the PlayerPrefsSafe keys for indexes 0 through 8; changing a string means the
        /// value saved under the old key is no longer read.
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
        public AchieveTaked[] achieves;
        /// <summary>
        /// Earned flags, indexed like NumOfAcvieve and filled anew on every Start.
        /// </summary>
        public static bool[] isAciveTaked = new bool [9];

        private void Start()
        {
            // Each read has its own try, so one failing key does not stop the others. The catch
            // zeroes the array slot, but the copy below overwrites that slot afterwards.
            try
            {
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
            // The copies run after all reads, so a slot whose read failed gets its field's
            // previous value, which is zero on first run.
            NumOfAcvieve[0] = FirstSteps;
            NumOfAcvieve[1] = DesertRunner;
            NumOfAcvieve[2] = OlympicMarathoner;
            NumOfAcvieve[3] = HeavensGate;
            NumOfAcvieve[4] = AMiracleIsBorn;
            NumOfAcvieve[5] = NewMoonRising;
            NumOfAcvieve[6] = YoureMyLightningRod;
            NumOfAcvieve[7] = UnbendingChampion;
            NumOfAcvieve[8] = LifeIsPain;

            // Any nonzero counter marks achievements 0 to 7 as earned. Index 8 needs at least 99,
            // so 98 stays unearned and 99 is earned.
            for (int b = 0; b < NumOfAcvieve.Length; b++)
            {
                if (NumOfAcvieve[b] != 0 && b != 8)
                {
                    isAciveTaked[b] = true;
                }
                else if(b == 8 && NumOfAcvieve[b] >= 99)
                {
                    isAciveTaked[b] = true;
                }
                else 
                {
                    isAciveTaked[b] = false;
                }

                // Achievement b recolors achieves[2b] and achieves[2b+1]; for b = 3 that is
                // entries 6 and 7. Unearned entries keep their scene colors.
                if(b == 0 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if(b == 1 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 2 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 3 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 4 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 5 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 6 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 7 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
                else if (b == 8 && isAciveTaked[b])
                {
                    achieves[(b * 2)].changeColorOfThisAchieve();
                    achieves[(b * 2) + 1].changeColorOfThisAchieve();
                }
            }
        }
    }
}
