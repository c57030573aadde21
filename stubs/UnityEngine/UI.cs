// Stand-in for the Unity engine's UI: buttons, sliders and texts.
using System;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly ClickEvent onClick = new ClickEvent();

        public class ClickEvent
        {
            private Action listeners;

            public void AddListener(Action listener) => listeners += listener;

            /// <summary>Clicks the button.</summary>
            public void Invoke() => listeners?.Invoke();
        }
    }

    public class Slider : Component
    {
        private float min;
        private float max = 1;
        /// <summary>
        /// Setting value here raises no event, whereas Unity's slider raises onValueChanged.
        /// </summary>
        private float current;

        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }

        /// <summary>Kept between minValue and maxValue.</summary>
        public float value { get => current; set => current = Math.Min(Math.Max(value, min), max); }
    }

    public class Text : Component
    {
        public string text;
    }
}
