// Stand-in for Unity's UI components the scripts use (UnityEngine.UI), its events (UnityEngine.Events),
// pointer handlers (UnityEngine.EventSystems) and scene manager namespace. Not Unity's code: state only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        /// <summary>
        /// SetTrigger only records the trigger name in the list; no animator state changes.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic { }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
        public bool interactable { get; set; } = true;

        internal override Component CloneComponent()
        {
            var copy = (Button)base.CloneComponent();
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Toggle : Behaviour
    {
        public class ToggleEvent : Events.UnityEvent<bool> { }
        public ToggleEvent onValueChanged { get; } = new ToggleEvent();
        bool value;
        public bool isOn { get => value; set { if (this.value == value) return; this.value = value; onValueChanged.Invoke(value); } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
