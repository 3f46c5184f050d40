/*
 * Exposes static calls that set or reset one trigger on this object's Animator, through the
 * instance stored in Start.
 */
using UnityEngine;

namespace googleDino
{
    [RequireComponent(typeof(Animator))]
    public class changeAnimation : MonoBehaviour
    {
        private Animator mob_animator;

        private static changeAnimation instance;

        void Start()
        {
            instance = this;
            mob_animator = GetComponent<Animator>();
        }

        public static void ForChangeAnimation()
        {
            instance.mob_animator.SetTrigger("MtDtEtNt");
        }
        /// <summary>
        /// Clears the trigger if no transition has consumed it yet.
        /// </summary>
        public static void resetAnimation()
        {
            instance.mob_animator.ResetTrigger("MtDtEtNt");
        }
    }
}
