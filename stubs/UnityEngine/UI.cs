// Stand-in for the Unity engine: the UI components that src/ uses.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(0, 0, 0);
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;

        /// <summary>
        /// A clone gets its own onClick, so listeners added to it stay with it.
        /// </summary>
        internal override Component CloneFor(GameObject owner)
        {
            Button copy = (Button)base.CloneFor(owner);
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                listeners.ForEach(call => call());
            }
        }
    }
}
