// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. Style sheets, CSS-like styles, page settings, text metrics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using DDCssLib;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string cssText, string name) : this(cssText, name, null)
        {
        }

        public StyleSheetRule(string cssText, string name, string baseName)
        {
            CssText = cssText;
            Name = name;
            BaseName = baseName;
        }

        internal string CssText { get; private set; }
        internal string Name { get; private set; }
        internal string BaseName { get; private set; }
    }
}

namespace GrapeCity.ActiveReports.Controls
{
    public class CornersRadius
    {
        public CornersRadius(float defaultRadius, float? topLeft, float? topRight, float? bottomLeft, float? bottomRight)
        {
            Default = defaultRadius;
            TopLeft = topLeft;
        }

        internal float Default { get; private set; }
        internal float? TopLeft { get; private set; }
    }
}

namespace GrapeCity.ActiveReports
{
    public class Margins
    {
        internal Margins()
        {
            Left = Right = Top = Bottom = 1f;
        }

        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    public class PageSettings
    {
        internal PageSettings()
        {
            Margins = new Margins();
            PaperWidth = 8.5f;
            PaperHeight = 11f;
        }

        public Margins Margins { get; private set; }
        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }
    }

    public class StyleSheet
    {
        private readonly Dictionary<string, StyleSheetRule> rules = new Dictionary<string, StyleSheetRule>(StringComparer.OrdinalIgnoreCase);

        public void Add(StyleSheetRule rule)
        {
            rules[rule.Name] = rule;
        }

        internal TextStyle Resolve(string style)
        {
            string css = style ?? "";
            string name = "Normal";
            StyleSheetRule rule;
            for (int i = 0; i < 10 && name != null && rules.TryGetValue(name, out rule); i++)
            {
                css = rule.CssText + ";" + css;
                name = rule.BaseName;
            }
            return TextStyle.Parse(css);
        }
    }

    internal class TextStyle
    {
        private static readonly Dictionary<string, TextStyle> cache = new Dictionary<string, TextStyle>();

        public Font Font { get; private set; }
        public StringAlignment Align { get; private set; }

        public static TextStyle Parse(string css)
        {
            TextStyle result;
            lock (cache)
            {
                if (cache.TryGetValue(css, out result)) return result;
                string family = "Arial";
                float size = 10f;
                FontStyle fontStyle = FontStyle.Regular;
                StringAlignment align = StringAlignment.Near;
                foreach (string declaration in css.Split(';'))
                {
                    int colon = declaration.IndexOf(':');
                    if (colon < 0) continue;
                    string key = declaration.Substring(0, colon).Trim().ToLowerInvariant();
                    string value = declaration.Substring(colon + 1).Trim().ToLowerInvariant();
                    float number;
                    if (key == "font-family") family = declaration.Substring(colon + 1).Split(',')[0].Trim(' ', '"', '\'');
                    else if (key == "font-size" && float.TryParse(value.Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) size = number;
                    else if (key == "font-weight") fontStyle = value == "bold" || value == "bolder" || (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number >= 600) ? fontStyle | FontStyle.Bold : fontStyle & ~FontStyle.Bold;
                    else if (key == "font-style") fontStyle = value == "italic" || value == "oblique" ? fontStyle | FontStyle.Italic : fontStyle & ~FontStyle.Italic;
                    else if (key == "text-align") align = value == "right" ? StringAlignment.Far : value == "center" ? StringAlignment.Center : StringAlignment.Near;
                }
                result = new TextStyle { Font = new Font(family, size, fontStyle, GraphicsUnit.Point), Align = align };
                cache[css] = result;
            }
            return result;
        }
    }

    internal static class TextMetrics
    {
        private static readonly short[] regular = { 278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278, 556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556, 1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778, 667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556, 333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556, 556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584 };
        private static readonly short[] bold = { 278, 333, 474, 556, 556, 889, 722, 238, 333, 333, 389, 584, 278, 333, 278, 278, 556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 333, 333, 584, 584, 584, 611, 975, 722, 722, 722, 722, 667, 611, 778, 722, 278, 556, 722, 611, 833, 722, 778, 667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 333, 278, 333, 584, 556, 333, 556, 611, 556, 611, 556, 333, 611, 611, 278, 278, 556, 278, 889, 611, 611, 611, 611, 389, 556, 333, 611, 556, 778, 556, 556, 500, 389, 280, 389, 584 };

        public static float LineHeight(Font font)
        {
            return font.SizeInPoints * 1.15f / 72f;
        }

        public static float Ascent(Font font)
        {
            return font.SizeInPoints * 0.905f / 72f;
        }

        public static float Width(string text, Font font)
        {
            short[] widths = font.Bold ? bold : regular;
            float sum = 0;
            foreach (char c in text)
            {
                char b = c < 127 ? c : c.ToString().Normalize(NormalizationForm.FormD)[0];
                sum += b >= 32 && b < 127 ? widths[b - 32] : 556;
            }
            return sum * font.SizeInPoints / 72000f;
        }

        public static List<string> Wrap(string text, Font font, float width, bool wrap)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                if (!wrap || Width(paragraph, font) <= width)
                {
                    lines.Add(paragraph);
                    continue;
                }
                StringBuilder line = new StringBuilder();
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (Width(candidate, font) <= width)
                    {
                        line.Clear().Append(candidate);
                        continue;
                    }
                    if (line.Length > 0) lines.Add(line.ToString());
                    line.Clear();
                    foreach (char c in word)
                    {
                        if (line.Length > 0 && Width(line.ToString() + c, font) > width)
                        {
                            lines.Add(line.ToString());
                            line.Clear();
                        }
                        line.Append(c);
                    }
                }
                lines.Add(line.ToString());
            }
            return lines;
        }
    }
}
