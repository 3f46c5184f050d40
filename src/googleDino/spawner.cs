/*
 * Spawns obstacles on a random timer. Each frame without a special animation adds the frame time.
 * When the timer reaches spawnTime, it instantiates a random prefab from m_EntityPrefabs. From
 * score 1400 it also activates one of spawnK, spawnBM or spawnBH at random and deactivates the
 * other two. It then resets the timer and draws the next interval.
 */
using UnityEngine;
using System;

namespace googleDino
{
    public class spawner : MonoBehaviour
    {
        [SerializeField] private GameObject[] m_EntityPrefabs;

        [SerializeField]
        private GameObject spawnK;
        [SerializeField]
        private GameObject spawnBM;
        [SerializeField]
        private GameObject spawnBH;

        /// <summary>
        /// Delay before the first spawn; later intervals come from the draw at the end of
        /// spawnMethod.
        /// </summary>
        private float spawnTime = 1.5f;
        private float timer = 0f;
        /// <summary>
        /// Static and subtracted from the upper bound of each interval draw; starts at 0.
        /// </summary>
        public static float minusToSpawnTime;
        private GameObject GenerateSpawnedEntity()
        {
            return Instantiate(m_EntityPrefabs[UnityEngine.Random.Range(0, m_EntityPrefabs.Length)]);
        }

        private void Update()
        {
            // While a special animation runs the timer does not advance, so spawning pauses rather
            // than catching up.
            if(!SpecialAnimations.NowGoingSpecialAnimation) spawnMethod();
        }

        private void spawnMethod()
        {
            timer += Time.deltaTime;
            if (timer >= spawnTime)
            {

                GenerateSpawnedEntity();

                // Integer Range excludes the upper bound, giving 1, 2 or 3.
                int i = UnityEngine.Random.Range(1, 4);
                // Below 1400 the three spawn objects keep whatever active state they had.
                if (Scores.intScore >= 1400)
                {
                    switch (i)
                    {
                        case (1):
                            spawnK.SetActive(true);
                            spawnBM.SetActive(false);
                            spawnBH.SetActive(false);
                            break;

                        case (2):
                            spawnK.SetActive(false);
                            spawnBM.SetActive(true);
                            spawnBH.SetActive(false);
                            break;

                        case (3):
                            spawnK.SetActive(false);
                            spawnBM.SetActive(false);
                            spawnBH.SetActive(true);
                            break;
                    }

                }


                timer = 0f;
                // Float Range includes both bounds: with minusToSpawnTime 0 the next interval is
                // 0.6 to 3.0 seconds, and with 1 it is 0.6 to 2.0.
                spawnTime = UnityEngine.Random.Range(0.1f, 2.5f - minusToSpawnTime) + 0.5f;
            }
        }
    }
}
