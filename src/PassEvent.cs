/*
 * Sits on top of a tutorial guide object and passes pointer events down to it. That way the real
 * control still responds while the overlay catches input. Bind chooses the target and whether
 * drags or clicks are passed on, and events of the other kind are dropped.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PassEvent : MonoBehaviour,IBeginDragHandler,IDragHandler, IEndDragHandler,IPointerClickHandler 
{
    private GuideObjectEventType currentPassType;
    private GameObject currentGuideObject;

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    /// <summary>
    /// Must be called before any pointer event, because the handlers call into currentGuideObject.
    /// </summary>
    public void Bind(GuideObjectEventType passType,GameObject guideObject)
    {
        currentPassType = passType;
        currentGuideObject = guideObject;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (currentPassType == GuideObjectEventType.Drag)
        {
            // GetComponent returns the first component on the target that implements the handler.
            // If there are several, only that one receives the event.
            currentGuideObject.GetComponent<IBeginDragHandler>().OnBeginDrag(eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (currentPassType == GuideObjectEventType.Drag)
        {
            currentGuideObject.GetComponent<IDragHandler>().OnDrag(eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (currentPassType == GuideObjectEventType.Drag)
        {
            currentGuideObject.GetComponent<IEndDragHandler>().OnEndDrag(eventData);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (currentPassType == GuideObjectEventType.Click)
        {
            currentGuideObject.GetComponent<IPointerClickHandler>().OnPointerClick(eventData);
        }
    }
}
