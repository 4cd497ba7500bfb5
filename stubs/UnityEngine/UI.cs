// Stand-in for Unity's UI (UnityEngine.UI Image and Button, UnityEngine.Events UnityEvent): the members
// the scripts use, and the click event the host invokes on an enabled Button. Not Unity's code.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction listeners;
        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Behaviour
    {
        float fill = 1;
        /// <summary>Clamped to 0..1, as the bars are added to and drained past their ends.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public sealed class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}
