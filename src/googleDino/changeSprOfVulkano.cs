/*
 * Moves a volcano slowly to the left, destroys it once it passes x = -7, and exposes a static
 * changeLight hook that fires its animator trigger. Components are cached in Awake, so Start can
 * set the velocity right away.
 */
using UnityEngine;

namespace googleDino
{
    public class changeSprOfVulkano : MonoBehaviour
    {
        [SerializeField]
        Sprite[] dayVulkano;
        [SerializeField]
        Sprite[] nightVulkano;
        SpriteRenderer spriteRenderer;
        static changeSprOfVulkano instance;
        public static System.Action changeLight;
        Animator animator;
        Rigidbody2D vulkan;

        private void Awake()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            vulkan = GetComponent<Rigidbody2D>();
            instance = this;
            animator = GetComponent<Animator>();
        }
        void Start()
        {
            vulkan.velocity = new Vector2(-0.02f, 0f);

            // This is an assignment, not +=, so the hook points at the most recently started
            // volcano.
            changeLight = MethodChangeLight;
        }

        void MethodChangeLight()
        {
            animator.SetTrigger("VulkanoTrigger");
        }

        private void LateUpdate()
        {
            // At a speed of 0.02 units per second, a volcano starting at x 0 takes 350 seconds to
            // reach -7.
            if (gameObject.transform.position.x <= -7)
            {
                Destroy(gameObject);
            }
        }

    }
}
