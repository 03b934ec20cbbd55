// Stand-in for Unity's UI, events and event system: the parts that the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            _listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in _listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Font font;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();

        // Each copy gets its own onClick.
        internal override Component CopyTo(GameObject owner)
        {
            Button copy = (Button)base.CopyTo(owner);
            copy.onClick = new UnityEvent();
            return copy;
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unity's PointerEventData is built with an EventSystem, while this one takes no constructor
    /// argument and holds only the position.
    /// </summary>
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
