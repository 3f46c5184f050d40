/*
 * Turns a press into a jump and a release into running. The press sets upClick and calls Jump then
 * DoubleJump; the release clears upClick and calls Go.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace googleDino
{
    public class ButtonUPScr : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
    {
        public HeroController enoOrLd;

        public void OnPointerDown(PointerEventData eventData)
        {
            enoOrLd.upClick = true;
            enoOrLd.Jump();
            enoOrLd.DoubleJump();
        }

        public void OnPointerUp(PointerEventData pointerEventData)
        {
            enoOrLd.upClick = false;
            enoOrLd.Go();

        }
    }
}
