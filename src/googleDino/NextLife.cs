/*
 * touchMe calls ToGoAfterDieBE and then giveSecondChance when the hero dies while withLE is set;
 * both fire animator triggers, and giveSecondChance also finds the two button scripts.
 * doNextChance spawns bigEno, points both buttons' enoOrLd at a HeroController and destroys this
 * object. For it to work, giveSecondChance must have run first or both button fields must be set
 * in the Inspector.
 */
using UnityEngine;

namespace googleDino
{
    //Скрипт второго шанса. Взаимодействует со скриптом HeroController
    public class NextLife : MonoBehaviour
    {
        public HeroController bigEno;
        public ButtonUPScr buttonUP;
        public ButtonDownScr buttonDownScr;

        //Дали второй шанс
        public void giveSecondChance()
        {
            buttonUP = FindObjectOfType<ButtonUPScr>();
            buttonDownScr = FindObjectOfType<ButtonDownScr>();
            gameObject.GetComponent<Animator>().SetTrigger("ToGraw");
        }
        //Сделали второй шанс
        public void doNextChance()
        {
            Instantiate(bigEno);
            // The lookup runs after Instantiate, so the spawned hero is already in the scene when
            // the buttons are rebound.
            buttonDownScr.enoOrLd = FindObjectOfType<HeroController>();
            buttonUP.enoOrLd = FindObjectOfType<HeroController>();
            Destroy(gameObject);
        }

        internal void ToGoAfterDieBE()
        {
            gameObject.GetComponent<Animator>().SetTrigger("toGoLE");
        }
    }
}
