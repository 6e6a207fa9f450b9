/*
 * Lets UI images be dragged and swapped. While dragged, an image follows the pointer at reduced
 * scale and shrinks further when it hovers another draggable image. On release it trades places
 * with that image, or goes back to where the drag began. Start and OnBeginDrag both record the
 * start position, so the position at the moment of each drag is the one restored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OnTestDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
    private Vector3 beginPos;
    private Image image;
    // Start is called before the first frame update
    private void Start() {
        beginPos = transform.position;
        image = transform.GetComponent<Image>();
    }

    public void OnBeginDrag(PointerEventData eventData) {
        // Stops this image catching raycasts, so pointerEnter reports whatever lies beneath it
        // instead of the dragged image itself.
        image.raycastTarget = false;
        beginPos = transform.position;
        // Moving to the last sibling draws the image above its siblings while it is dragged.
        this.transform.SetAsLastSibling();
    }

    public void OnDrag(PointerEventData eventData) {
        // Screen pixel coordinates are used directly as the world position.
        transform.position = Input.mousePosition;
        transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Only the object directly under the pointer is checked, so hovering a child that lacks
        // this component does not count as hovering another item.
        OnTestDrag otd = eventData.pointerEnter != null ? eventData.pointerEnter.GetComponent<OnTestDrag>() : null;
        if (otd != null && otd.transform != transform) {
            transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        
    }

    public void OnEndDrag(PointerEventData eventData) {
        OnTestDrag otd = eventData.pointerEnter != null ? eventData.pointerEnter.GetComponent<OnTestDrag>() : null;
        if (otd!=null && otd.transform != transform) {
            Vector3 targetPos = otd.transform.position;
            // Swap: the other item takes this one's start position, and this item takes the
            // other's current position.
            otd.transform.position = beginPos;
            transform.position = targetPos;
            transform.localScale = Vector3.one;
        } else {
            transform.position = beginPos;
            transform.localScale = Vector3.one;
        }
        // Raycasts come back on in both branches, so the image can be picked up again.
        image.raycastTarget = true;
    }
}
