// A plain stand-in for Unity (engine, UI, 2D Animation), served by no registry: only what this code calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public void SendMessage(string methodName)
        {
            // Unlike Unity, which calls the method on every script of the GameObject and logs an
            // error if none has it, this stub calls it on this object only and throws when the
            // method is missing.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Button
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class ButtonClickedEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.Experimental.U2D.Animation
{
    public class SpriteLibraryAsset : Dictionary<string, string[]>
    {
        public IEnumerable<string> GetCategoryLabelNames(string category)
        {
            return this[category];
        }
    }

    public class SpriteLibrary
    {
        public SpriteLibraryAsset spriteLibraryAsset;
    }

    public class SpriteResolver
    {
        public SpriteLibrary spriteLibrary;

        private string category;
        private string label;

        public string GetCategory()
        {
            return category;
        }

        /// <summary>
        /// Only stores the two strings. Unity's resolver also looks up and swaps the rendered
        /// sprite.
        /// </summary>
        public void SetCategoryAndLabel(string category, string label)
        {
            this.category = category;
            this.label = label;
        }

        public override string ToString()
        {
            // Unity's resolver gives its object name here. This stub gives "category: label",
            // which Scene prints.
            return category + ": " + label;
        }
    }
}
