using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A UI item that follows the pointer while dragged; Ui_Skill.is_drag is true for the drag.
/// </summary>
public class DragUI : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public void OnBeginDrag(PointerEventData eventData)
    {
        Singleton<Ui_Skill>.Instance.is_drag = true;
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = new Vector3(eventData.position.x, eventData.position.y, transform.position.z);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        OnDrag(eventData);
        Singleton<Ui_Skill>.Instance.is_drag = false;
    }
}
