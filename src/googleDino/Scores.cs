/*
 * Counts the run score. Each frame it adds 25 points per second and shows the integer score. At
 * score milestones it saves achievements, sets the special-animation flag and sets
 * spawner.minusToSpawnTime. A separate counter, which NullSevenAchieve resets, drives the
 * achievement at index 7.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

namespace googleDino
{
    public class Scores : MonoBehaviour
    {
        public Text label;
        private int AnumInIntOfScoresForNumOfAchiSeven = 0;

        private touchMe cheater;
        private static int NumOfAchiZero = 0;
        private static int NumOfAchiFirst = 1;
        private static int NumOfAchiSecond = 2;
        private static int NumOfAchiSeven = 7;
        public static double score = 0;
        public static int intScore = 0;
        private static double AnumOfScoresForNumOfAchiSeven = 0;

        void Start()
        {
            score = 0;
            intScore = 0;
            label.GetComponent<Text>();
            // Appends the starting score of zero to whatever text the label already holds.
            label.text += intScore;
            AnumOfScoresForNumOfAchiSeven = 0;
            AnumInIntOfScoresForNumOfAchiSeven = (int)AnumOfScoresForNumOfAchiSeven;
        }

        void Update()
        {
            plusScores();

            // Each integer score lasts about 40 ms at 25 per second, so a milestone can match on
            // several frames. The achievement methods check isAciveTaked before saving. A score of
            // 0 also passes this test.
            if (intScore % 1000 == 0)
            {
                if (intScore == 1000)
                {
                    firstAchieve();
                }
                else if (intScore == 2000)
                {
                    SpecialAnimations.NowGoingSpecialAnimation = true;
                }
                else if (intScore == 4000)
                {
                    SpecialAnimations.NowGoingSpecialAnimation = true;
                }
                else if (intScore == 10000)
                {
                    secondAchieve();
                }
                else if (intScore == 20000)
                {
                    ThirdAchieve();
                }

                // The value grows with each thousand points and wraps every ten thousand: 3000
                // gives 0.3, 9000 gives 0.9 and 10000 gives 0.
                spawner.minusToSpawnTime = (float)(intScore % 10000) / 10000;
            }

            // This fires when the counter's integer part equals exactly 2000, about 80 seconds
            // after its last reset.
            if (AnumInIntOfScoresForNumOfAchiSeven == 2000)
            {
                SevenAchieve();
            }
        }

        void plusScores()
        {
            score += Time.deltaTime * 25;
            // This branch runs when the float score is more than 20 above the last integer score,
            // for example intScore 100 with score at 121. That takes over 0.8 s of points in one
            // frame, or a change from outside. It zeroes both scores and calls WithoutLEAndDie on
            // the touchMe found.
            if (intScore + 20 < score)
            {
                cheater = FindObjectOfType<touchMe>();
                score = 0;
                intScore = 0;
                label.text = "" + intScore;
                cheater.WithoutLEAndDie();
            }
            else
            {
                intScore = (int)score;
                label.text = "" + intScore;
                AnumOfScoresForNumOfAchiSeven += Time.deltaTime * 25;
                AnumInIntOfScoresForNumOfAchiSeven = (int)AnumOfScoresForNumOfAchiSeven;
            }

        }

        void firstAchieve()
        {
            if (!Achievements.isAciveTaked[NumOfAchiZero])
            {
                Achievements.DoSaveAchieve(NumOfAchiZero);
            }
        }

        void secondAchieve()
        {
            if (!Achievements.isAciveTaked[NumOfAchiFirst])
            {
                Achievements.DoSaveAchieve(NumOfAchiFirst);
            }
        }
        void ThirdAchieve()
        {
            if (!Achievements.isAciveTaked[NumOfAchiSecond])
            {
                Achievements.DoSaveAchieve(NumOfAchiSecond);
            }
        }

        /// <summary>
        /// Resets only the float; the int copy follows on the next plusScores.
        /// </summary>
        public static void NullSevenAchieve()
        {
            AnumOfScoresForNumOfAchiSeven = 0;
        }

        void SevenAchieve()
        {
            if (!Achievements.isAciveTaked[NumOfAchiSeven])
            {
                Achievements.DoSaveAchieve(NumOfAchiSeven);
            }
        }
    }
}
