// Stand-in for the Unity engine: the UI components the game's canvas uses.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public sealed class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public sealed class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1f;
    }

    public sealed class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        // Listeners added in code are not part of the original, so a clone starts without them.
        internal override Component CloneFor()
        {
            Button copy = (Button)base.CloneFor();
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }

        public sealed class ButtonClickedEvent
        {
            internal readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) { listeners.Add(call); }
            public void RemoveAllListeners() { listeners.Clear(); }
            public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
        }
    }
}
