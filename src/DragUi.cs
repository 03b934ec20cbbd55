/*
 * Moves a UI element with the pointer while it is dragged, and sets CheckLevels._dragEnded false
 * when a drag starts and true when it ends.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragUi : MonoBehaviour,IDragHandler, IEndDragHandler, IBeginDragHandler
{   
	Canvas _mainCanvas;
	Vector2 pos;
	CheckLevels m_checkLevels;

    void Start ()
	{
		// GetContainers.SetContainerHashTable must have run first; otherwise the lookup yields
		// null and GetComponent throws.
		_mainCanvas = GetContainers.GetSingleContainer ("MainContainer").GetComponent<Canvas>();
		m_checkLevels = GameObject.FindGameObjectWithTag("GameController").GetComponent<CheckLevels>();
	}

	public void OnDrag(PointerEventData eventData)
	{
		// The screen point is mapped into the canvas's local space through its camera, then back
		// to world space, so the element stays under the pointer.
		RectTransformUtility.ScreenPointToLocalPointInRectangle (_mainCanvas.transform as RectTransform, eventData.position, _mainCanvas.worldCamera, out pos);
		transform.position = _mainCanvas.transform.TransformPoint(pos);

	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		m_checkLevels._dragEnded = false;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		m_checkLevels._dragEnded = true;
	}
}
