/*
 * Shows the moon sprite indexed by the static FaseOfMoon on every frame. moons therefore needs an
 * entry for each phase, 0 through 10, as Path advances it.
 */
using UnityEngine;

namespace googleDino
{
    public class MoonSpriteChange : MonoBehaviour
    {
        [SerializeField] public Sprite[] moons;
        private SpriteRenderer spriteRenderer;
        public static int FaseOfMoon;

        void Start()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = moons[FaseOfMoon];
        }

        void Update()
        {
            spriteRenderer.sprite = moons[FaseOfMoon];
        }
    }
}
