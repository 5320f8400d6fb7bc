// Stand-in for Unity's UI text (UnityEngine.UI.Text, UnityEngine.Font, TextGenerator): text kept, sizes estimated. Not Unity's code.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public enum HorizontalWrapMode { Wrap = 0 }
    public enum VerticalWrapMode { Truncate = 0 }

    public class Font : Object
    {
        public Material material { get; set; }
    }

    public struct TextGenerationSettings
    {
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
    }

    // lays text out with a plain estimate: a CJK or full-width character is fontSize wide, any other one half of it
    public class TextGenerator
    {
        public int characterCountVisible { get; private set; }

        internal static string Plain(string text, bool rich)
        {
            text = text ?? "";
            // Tags are removed by pattern without checking that they pair up or nest. Unity's
            // generator parses the markup itself, so malformed tags it would show as literal text
            // may vanish here.
            return rich ? Regex.Replace(text, "</?(b|i|size|color|material|quad)(=[^>]*)?>", "") : text;
        }
        internal static float Width(char c, int size) { return c >= 0x2E80 ? size : size * 0.5f; }

        // lines as (start, length) of the plain text; width <= 0 means no wrapping
        internal static List<(int, int)> Lines(string s, int size, float width)
        {
            var lines = new List<(int, int)>();
            int start = 0; float w = 0f;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\n') { lines.Add((start, i - start)); start = i + 1; w = 0f; continue; }
                float cw = Width(s[i], size);
                if (width > 0f && w + cw > width && i > start) { lines.Add((start, i - start)); start = i; w = 0f; }
                w += cw;
            }
            lines.Add((start, s.Length - start));
            return lines;
        }

        /// <summary>
        /// Unity's generator measures the glyphs of the font in the settings. This stub takes no
        /// font at all, so sizes depend only on fontSize, lineSpacing and the fixed width rule.
        /// </summary>
        public bool Populate(string str, TextGenerationSettings settings)
        {
            var s = Plain(str, settings.richText);
            int size = settings.fontSize > 0 ? settings.fontSize : 14;
            var ext = settings.generationExtents;
            var lines = Lines(s, size, settings.horizontalOverflow == HorizontalWrapMode.Wrap ? ext.x : 0f);
            float lineH = size * (settings.lineSpacing > 0f ? settings.lineSpacing : 1f);
            int fit = settings.verticalOverflow == VerticalWrapMode.Truncate ? Mathf.Min(lines.Count, Mathf.FloorToInt(ext.y / lineH + 0.001f)) : lines.Count;
            var last = fit > 0 ? lines[fit - 1] : (0, 0);
            characterCountVisible = fit >= lines.Count ? s.Length : last.Item1 + last.Item2;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] Font m_Font;
        public virtual string text { get { return m_Text; } set { value = value ?? ""; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public Font font { get { return m_Font; } set { if (m_Font == value) return; m_Font = value; SetAllDirty(); } }
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : base.mainTexture; } }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                fontSize = fontSize, lineSpacing = lineSpacing, richText = supportRichText,
                verticalOverflow = verticalOverflow, horizontalOverflow = horizontalOverflow, generationExtents = extents
            };
        }

        public virtual float preferredWidth
        {
            get
            {
                var s = TextGenerator.Plain(text, supportRichText);
                float best = 0f;
                foreach (var (start, len) in TextGenerator.Lines(s, fontSize, 0f))
                {
                    float w = 0f;
                    for (int i = start; i < start + len; i++) w += TextGenerator.Width(s[i], fontSize);
                    best = Mathf.Max(best, w);
                }
                return best;
            }
        }
        public virtual float preferredHeight
        {
            get
            {
                float width = horizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null ? rectTransform.rect.width : 0f;
                return TextGenerator.Lines(TextGenerator.Plain(text, supportRichText), fontSize, width).Count * fontSize * lineSpacing;
            }
        }
    }
}
