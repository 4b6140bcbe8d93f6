// Stand-in for part of the Unity engine (UnityEngine.UI: Text, Image, Button,
// VerticalLayoutGroup): the UI components' data; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = string.Empty;

        public Color color { get; set; } = Color.white;

        internal override void CopyFrom(Component source)
        {
            var from = (Text)source;
            text = from.text;
            color = from.color;
        }
    }

    public class Image : Component
    {
    }

    public class Button : Component
    {
        /// <summary>A copy made by Instantiate gets a fresh, empty one: listeners are not copied.</summary>
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent
        {
        }
    }

    public class VerticalLayoutGroup : Component
    {
        public RectOffset padding { get; set; } = new RectOffset();

        public float spacing { get; set; }

        internal override void CopyFrom(Component source)
        {
            var from = (VerticalLayoutGroup)source;
            padding = new RectOffset { top = from.padding.top, bottom = from.padding.bottom };
            spacing = from.spacing;
        }
    }
}
