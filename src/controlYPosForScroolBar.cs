/*
 * Ties a UI element to a scroll view. Each frame, if the viewport's world-space top drops below
 * the lower marker's point, or its bottom rises above the upper marker's point, the element snaps
 * back to the world position it had at Start. Releasing the pointer only logs the viewport's top
 * and the upper marker's bottom edge.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class controlYPosForScroolBar : MonoBehaviour, IPointerUpHandler
{
    Vector2 TheTopPosition;
    Vector2 TheLastPosition;
    RectTransform GO;
    Vector2 startPos;
    public RectTransform viewPort;
    public RectTransform centerUpAchivka;
    public RectTransform centerDownAchivka;
    void Start()
    {
        GO = GetComponent<RectTransform>();
        // This is a world-space position, and Update writes it straight back to position, so the
        // snap restores the exact start spot.
        startPos = GO.position;
        TheTopPosition = new Vector2(GO.TransformPoint(startPos).x, centerUpAchivka.TransformPoint(centerUpAchivka.position).y);
        TheLastPosition = new Vector2(GO.TransformPoint(startPos).x, centerDownAchivka.TransformPoint(centerDownAchivka.position).y);
    }

    private void Update()
    {
        // The viewport's top edge is compared with the lower marker here, and its bottom edge with
        // the upper marker below. Either case means the viewport has moved fully past that marker.
        if (viewPort.TransformPoint(viewPort.rect.max).y < centerDownAchivka.TransformPoint(centerDownAchivka.pivot).y)
        {
            GO.position = startPos;
        }
        else if (viewPort.TransformPoint(viewPort.rect.min).y > centerUpAchivka.TransformPoint(centerUpAchivka.pivot).y)
        {
            GO.position = startPos;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Rect rec = viewPort.rect;
        Vector2 vec = rec.max;
        print(vec.y.ToString() + " " + centerUpAchivka.rect.yMin.ToString());
    }
}
