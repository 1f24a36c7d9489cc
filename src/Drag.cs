/*
 * Lets a UI item be dragged out of its layout row and dropped at a new position. OnBeginDrag
 * leaves an empty placeholder of the same preferred size in its slot, OnDrag moves that
 * placeholder to follow the pointer, and OnEndDrag puts the item at the placeholder's index and
 * destroys it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Drag : MonoBehaviour,IBeginDragHandler,IDragHandler,IEndDragHandler{

	public Transform parent;
	public Transform placeHolderparent;

	GameObject placeHolder;
	public void OnBeginDrag(PointerEventData eventdata){

		Debug.Log("onBeginDrag");
		parent=transform.parent;
		placeHolder = new GameObject();
		placeHolder.transform.SetParent(transform.parent);
		LayoutElement le = placeHolder.AddComponent<LayoutElement>();
		le.preferredWidth=GetComponent<LayoutElement>().preferredWidth;
		le.preferredHeight = GetComponent<LayoutElement>().preferredHeight;
		le.flexibleWidth = 0;
		le.flexibleHeight = 0;
		placeHolder.transform.SetSiblingIndex(transform.GetSiblingIndex());

		placeHolderparent=parent;

		transform.SetParent(transform.parent.parent);
		// The dragged item no longer catches pointer raycasts, so the Drop target under the
		// pointer still gets its events. OnEndDrag turns raycasts back on.
		GetComponent<CanvasGroup>().blocksRaycasts=false;

	}

	public void OnDrag(PointerEventData eventdata){

		transform.position=eventdata.position;
		Debug.Log("onDrag");
		for (int i = 0; i < parent.childCount; i++)
		{
			
			if(transform.position.x <parent.GetChild(i).position.x){

				int newIndex = i;
				// The placeholder's own slot counts in the index. If it sits at 1 and the pointer
				// is left of child 3, it moves to 2, because taking it out shifts the later
				// children down.
				if (placeHolder.transform.parent == parent && placeHolder.transform.GetSiblingIndex() < newIndex)
					newIndex--;
				placeHolder.transform.SetSiblingIndex(newIndex);
				return;	
			}
		}

	}

	public void OnEndDrag(PointerEventData eventdata){

		Debug.Log("onEndDrag");
		transform.SetParent(parent);
		if (placeHolder.transform.parent != parent)
			placeHolder.transform.SetParent(parent);
		transform.SetSiblingIndex(placeHolder.transform.GetSiblingIndex());
		Destroy(placeHolder);
		GetComponent<CanvasGroup>().blocksRaycasts=true;



	}
}
