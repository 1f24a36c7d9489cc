/*
 * Lets a container accept Drag items. OnDrop sets the item's parent to this container, and the
 * item's OnEndDrag then moves it there. Enter and exit only change the item's placeholderparent.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Drop : MonoBehaviour,IDropHandler,IPointerEnterHandler,IPointerExitHandler {
	
	public void OnPointerEnter(PointerEventData eventdata){

		// A hover with nothing being dragged is ignored.
		if(eventdata.pointerDrag == null)
			return;

		Debug.Log("OnPointerEnter");
		Drag d = eventdata.pointerDrag.GetComponent<Drag>();
		if(d != null){
			d.placeHolderparent=this.transform;
		}
		
	}

	public void OnPointerExit(PointerEventData eventdata){

		Debug.Log("OnPointerExit");
		if(eventdata.pointerDrag == null)
			return;
		
		Drag d = eventdata.pointerDrag.GetComponent<Drag>();
		if(d != null){
			d.placeHolderparent=d.parent;
		}
	}

	public void OnDrop(PointerEventData eventdata){
		Debug.Log(eventdata.pointerDrag.name + " OnDrop " + gameObject.name);

		Drag d = eventdata.pointerDrag.GetComponent<Drag>();
		if(d != null){
			d.parent=this.transform;
		}


	}
}
