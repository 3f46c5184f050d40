/*
 * Sets the sprite once at Start, using the night sprite when Path.IsNight is true and the day
 * sprite otherwise. It never checks again, so an object keeps the look it had when it appeared.
 */
using UnityEngine;

namespace googleDino
{
    public class birdSprChange : MonoBehaviour
    {
        [SerializeField] private Sprite Dsprite;
        [SerializeField] private Sprite Nsprite;
        private SpriteRenderer spriteRenderer;
        // Start is called before the first frame update
        void Start()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();

            if (Path.IsNight)
            {
                toNight();
            }
            else
            {
                toDay();
            }
        }

        void toNight()
        {
            spriteRenderer.sprite = Nsprite;
        }
        void toDay()
        {
            spriteRenderer.sprite = Dsprite;
        }
    }
}
