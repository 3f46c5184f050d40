/*
 * Handles the hero's death, from a collision with an object carrying Kaktus or from the static
 * killEno, which goes through the instance that started last. If the HeroController found at Start
 * has withLE set, it destroys a cactus via DestroyKaktusByPlayerDie and clears withLE. It then
 * destroys this object and starts NextLife's second-chance sequence. Otherwise it freezes time,
 * reports achievement 8 and shows the game-over screen.
 */
using UnityEngine;

namespace googleDino
{
    //Скрипт определения столкновения с кактусом
    public class touchMe : MonoBehaviour
    {
        /// <summary>
        /// Index passed to Achievements.DoSaveAchieve on each game over; index 8 is the one that
        /// counts up to 99.
        /// </summary>
        public static int NumOfAchiEught = 8;
        private HeroController eno;
        NextLife nextLife;
        static touchMe instance;
        private void Start()
        {
            eno = FindObjectOfType<HeroController>();
            instance = this;
        }
        private void OnCollisionEnter2D(Collision2D collision)
        {
            Kaktus touch = collision.gameObject.GetComponent<Kaktus>();
            if (touch != null && eno.withLE)
            {
                WithLEAndDie();
            }
            else
            {
                if (touch != null && !eno.withLE)
                {
                    WithoutLEAndDie();
                }
            }
        }
        public static void killEno()
        {
            instance.KillEno();
        }
        private void KillEno()
        {
            if (eno.withLE)
            {
                WithLEAndDie();
            }
            else
            {
                if (!eno.withLE)
                {
                    WithoutLEAndDie();
                }
            }
        }

        private void WithLEAndDie()
        {
            // DestroyMe goes through a static instance that may not exist yet; the empty catch
            // lets the second-chance steps below still run.
            try
            {
                DestroyKaktusByPlayerDie.DestroyMe();
            }
            catch
            {
            }
            eno.withLE = false;
            // Destroy takes effect at the end of the frame, so the lines below still run.
            Destroy(gameObject);
            // A NextLife must exist in the scene; ToGoAfterDieBE fires before giveSecondChance.
            nextLife = FindObjectOfType<NextLife>();
            nextLife.ToGoAfterDieBE();
            nextLife.giveSecondChance();
        }
        public void WithoutLEAndDie()
        {
            // Scale 0 stops physics and scaled time; Restart sets it back to 1.
            Time.timeScale = 0f;
            Achievements.DoSaveAchieve(NumOfAchiEught);
            CanvassScript.TurnOnGameOver();
        }
    }
}
