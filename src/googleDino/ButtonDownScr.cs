/*
 * Turns press and release on a UI element into hero commands. Pressing sets downClick and calls
 * Down; releasing clears the flag and calls Go.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace googleDino
{
    public class ButtonDownScr : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
    {
        public HeroController enoOrLd;
        public bool isClick;

        void Start()
        {
            isClick = false;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            enoOrLd.downClick = true;
            enoOrLd.Down();
            // Nothing in this class clears isClick after a press except Start.
            isClick = true;
        }

        public void OnPointerUp(PointerEventData pointerEventData)
        {
            enoOrLd.downClick = false;
            enoOrLd.Go();
        }
    }
}
