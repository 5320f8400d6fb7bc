// Stand-in for the EmojiText plug-in (EmojiText.Taurus). Not its maker's code.
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EmojiText.Taurus
{
    // A Text whose text may hold links, <a href=target>label</a>: the label shows, a click reports the target.
    public class InlineText : Text, IPointerClickHandler
    {
        [Serializable]
        public class HrefClickEvent : UnityEvent<string> { }

        static readonly Regex Link = new Regex(@"<a href=([^>\n\s]+)>(.*?)</a>", RegexOptions.Singleline);

        [NonSerialized] public HrefClickEvent OnHrefClick = new HrefClickEvent(); // a copy starts with no listeners
        public Action<InlineText> actionText; // called after each setting of text
        string rawText = "";

        // The text as set, links included; text itself gives what shows.
        public string _text { get { return rawText; } set { text = value; } }

        public override string text
        {
            get { return base.text; }
            set
            {
                rawText = value ?? "";
                base.text = Link.Replace(rawText, "$2");
                if (actionText != null) actionText(this);
            }
        }

        // Nothing is laid out here, so a click anywhere on the label lands on its first link.
        public void OnPointerClick(PointerEventData eventData)
        {
            Match m = Link.Match(rawText);
            if (m.Success) OnHrefClick.Invoke(m.Groups[1].Value);
        }
    }

    public class InlineManager : MonoBehaviour { }
}
