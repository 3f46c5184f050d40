/*
 * Cycles the shown sprite through Msprite, Dsprite, Esprite and Nsprite, one step per
 * MethodStageOfDay call. CheckHeavenlyBodyPos makes that call each time its body passes a marker.
 */
using UnityEngine;

namespace googleDino
{
    public class electSpriteForMDEN : MonoBehaviour
    {
        [SerializeField] private Sprite Msprite;
        [SerializeField] private Sprite Dsprite;
        [SerializeField] private Sprite Esprite;
        [SerializeField] private Sprite Nsprite;
        /// <summary>
        /// Static so that ButtonBackToMainMenu can reset it to 0; that reset does not change the
        /// shown sprite until the next step.
        /// </summary>
        public static int stageOfDay = 0;
        private static electSpriteForMDEN instance;
        private SpriteRenderer spriteRenderer;

        void Start()
        {
            instance = this;
            spriteRenderer = GetComponent<SpriteRenderer>();
            stageOfDay = 0;
        }

        public static void MethodStageOfDay()
        {
            // The step is delayed by one second through Invoke on the stored instance; calling
            // this before Start has run throws on null.
            instance.Invoke("electSprite", 1f);
        }

        private void electSprite()
        {
            // stageOfDay runs from 0 to 3 and wraps: from 3 it becomes 4, then 0, which shows
            // Msprite.
            stageOfDay += 1;
            if (stageOfDay == 4)
            {
                stageOfDay = 0;
            }
            switch (stageOfDay)
            {
                case 0:
                    {
                        spriteRenderer.sprite = Msprite;
                        break;
                    }
                case 1:
                    {
                        spriteRenderer.sprite = Dsprite;
                        break;
                    }
                case 2:
                    {
                        spriteRenderer.sprite = Esprite;
                        break;
                    }
                case 3:
                    {
                        spriteRenderer.sprite = Nsprite;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
