// Stand-in for the Unity engine: uGUI (UnityEngine.UI, .Events, .EventSystems) as plain state holders.
// Button.onClick really calls its listeners; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction a) => listeners.Add(a);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) => listeners.Add(a);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 v) { foreach (var l in listeners.ToArray()) l(v); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public GameObject pointerDrag { get; set; }
    }
    public interface IEventSystemHandler { }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData e); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData e); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData e); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData e); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData e); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData e); }
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform => (RectTransform)transform;
        /// <summary>
        /// Empty here, so no rebuild and no ModifyMesh call follow; in Unity it queues a mesh
        /// rebuild that runs them.
        /// </summary>
        public virtual void SetVerticesDirty() { }
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
    }
    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
        /// <summary>
        /// Does nothing here; Unity resizes the rect to the sprite's pixel size.
        /// </summary>
        public void SetNativeSize() { }
        public Type type { get; set; }
        public enum Type { Simple, Sliced, Tiled, Filled }
    }
    public class RawImage : MaskableGraphic { public Texture texture { get; set; } }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        /// <summary>
        /// Reads this object's Image and drops assignments; in Unity it gets and sets the target
        /// graphic.
        /// </summary>
        public Image image { get => GetComponent<Image>(); set { } }
    }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        bool on;
        public ToggleGroup group { get; set; }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public bool isOn { get => on; set { if (on == value) return; on = value; if (value && group != null) foreach (var t in group.ActiveToggles().Where(t => t != this).ToList()) t.isOn = false; onValueChanged.Invoke(value); } }
    }
    public class ToggleGroup : UIBehaviour
    {
        public IEnumerable<Toggle> ActiveToggles() => FindObjectsOfType<Toggle>().Where(t => t.group == this && t.isOn);
    }
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        float v;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float value { get => v; set { var n = Mathf.Clamp(value, minValue, maxValue); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
    }
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        float v;
        public float size { get; set; }
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float value { get => v; set { var n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
    }
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content { get; set; }
        public bool vertical { get; set; } = true;
    }
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public string text { get; set; } = "";
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
    }
    public class LayoutGroup : UIBehaviour { }
    public class VerticalLayoutGroup : LayoutGroup { }
    public class HorizontalLayoutGroup : LayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { }
    public class ContentSizeFitter : UIBehaviour { }
    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
    }

    public class VertexHelper
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        public int currentVertCount => verts.Count;
        public void PopulateUIVertex(ref UIVertex v, int i) => v = verts[i];
        public void SetUIVertex(UIVertex v, int i) => verts[i] = v;
    }
    public abstract class BaseMeshEffect : UIBehaviour
    {
        protected Graphic graphic => GetComponent<Graphic>();
        public abstract void ModifyMesh(VertexHelper vh);
    }
}

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }
    public class CanvasGroup : Behaviour
    {
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
