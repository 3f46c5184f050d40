/*
 * Picks the sprite once at Start from the global electSpriteForMDEN.stageOfDay: 0 uses Msprite, 1
 * Dsprite, 2 Esprite and 3 Nsprite. Any other value leaves the renderer's sprite as it was. The
 * stage is not read again, so the object keeps this sprite when the stage later changes.
 */
using UnityEngine;

namespace googleDino
{
    public class spriteChange : MonoBehaviour
    {
        [SerializeField] private Sprite Msprite;
        [SerializeField] private Sprite Dsprite;
        [SerializeField] private Sprite Esprite;
        [SerializeField] private Sprite Nsprite;
        private int stageOfDay;
        private SpriteRenderer spriteRenderer;

        private void Start()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            stageOfDay = electSpriteForMDEN.stageOfDay;
            switch (stageOfDay)
            {
                case (0):
                    spriteRenderer.sprite = Msprite;
                    break;
                case (1):
                    spriteRenderer.sprite = Dsprite;
                    break;
                case (2):
                    spriteRenderer.sprite = Esprite;
                    break;
                case (3):
                    spriteRenderer.sprite = Nsprite;
                    break;
            }

        }
    }
}
