// Stand-in for the Unity engine (not Unity's code): sprites are named blank placeholders, and the
// Animator only keeps the triggers it is given; the host program plays the clips they start.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>Host: a blank placeholder with that name.</summary>
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        /// <summary>Host: the triggers set since the host last took them.</summary>
        [NonSerialized] public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Engine.OnTrigger?.Invoke(this, name);
        }

        public void ResetTrigger(string name) => triggers.Remove(name);
    }
}
