// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. RTF export: the pages' texts as tabbed paragraphs, pictures as PNG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Export.Word.Section
{
    public class RtfExport
    {
        private const float Margin = 0.4f;

        public bool EnableShapes { get; set; }

        public void Export(SectionDocument document, string filePath)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}");
            Page first = document.Pages.FirstOrDefault();
            if (first != null) rtf.AppendFormat(@"\paperw{0}\paperh{1}", Twips(first.Width), Twips(first.Height));
            rtf.AppendFormat(@"\margl{0}\margr{0}\margt{0}\margb{0}" + "\n", Twips(Margin));
            for (int p = 0; p < document.Pages.Count; p++)
            {
                if (p > 0) rtf.Append(@"\page" + "\n");
                float done = Margin;
                List<PageItem> items = document.Pages[p].Items.Where(i => i.Kind == PageItemKind.Text || i.Kind == PageItemKind.Image).OrderBy(i => i.Y).ThenBy(i => i.X).ToList();
                while (items.Count > 0)
                {
                    float top = items[0].Y;
                    List<PageItem> row = items[0].Kind == PageItemKind.Image ? items.Take(1).ToList() : items.TakeWhile(i => i.Kind == PageItemKind.Text && i.Y < top + 0.06f).ToList();
                    items.RemoveRange(0, row.Count);
                    rtf.AppendFormat(@"\pard\plain\sb{0}\sa0", Twips(Math.Max(0, top - done)));
                    float bottom = top + row.Max(i => i.Kind == PageItemKind.Image ? i.Height : i.Lines.Length * TextMetrics.LineHeight(i.Font));
                    if (row[0].Kind == PageItemKind.Image) AppendPicture(rtf, row[0]);
                    else AppendTexts(rtf, row);
                    rtf.Append(@"\par" + "\n");
                    done = bottom;
                }
            }
            rtf.Append("}");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        private static int Twips(float inches)
        {
            return (int)Math.Round(inches * 1440);
        }

        private static void AppendTexts(StringBuilder rtf, List<PageItem> row)
        {
            var stops = row.Select(i => new { Item = i, At = i.Alignment == StringAlignment.Far ? i.X + i.Width : i.Alignment == StringAlignment.Center ? i.X + i.Width / 2 : i.X }).OrderBy(s => s.At).ToList();
            StringBuilder text = new StringBuilder();
            int last = 0;
            foreach (var stop in stops)
            {
                int at = Twips(stop.At - Margin);
                if (at > last + 20 || (stop.Item.Alignment != StringAlignment.Near && at > last))
                {
                    rtf.Append(stop.Item.Alignment == StringAlignment.Far ? @"\tqr" : stop.Item.Alignment == StringAlignment.Center ? @"\tqc" : "").Append(@"\tx" + at);
                    text.Append(@"\tab");
                    last = at;
                }
                else if (text.Length > 0)
                {
                    text.Append(' ');
                }
                text.AppendFormat(@"{{\fs{0}{1}{2} ", (int)Math.Round(stop.Item.Font.SizeInPoints * 2), stop.Item.Font.Bold ? @"\b" : "", stop.Item.Font.Italic ? @"\i" : "");
                text.Append(Escape(stop.Item.Text)).Append('}');
            }
            rtf.Append(' ').Append(text);
        }

        private static string Escape(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') result.Append('\\').Append(c);
                else if (c == '\n') result.Append(@"\line ");
                else if (c < 128) result.Append(c);
                else if (c < 256) result.Append(@"\'" + ((int)c).ToString("x2"));
                else result.Append(@"{\u" + (short)c + "?}");
            }
            return result.ToString();
        }

        private static void AppendPicture(StringBuilder rtf, PageItem item)
        {
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                using (Bitmap bitmap = new Bitmap(item.Image)) bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            rtf.AppendFormat(@"\li{0} {{\pict\pngblip\picw{1}\pich{2}\picwgoal{3}\pichgoal{4}" + "\n", Twips(Math.Max(0, item.X - Margin)), item.Image.Width, item.Image.Height, Twips(item.Width), Twips(item.Height));
            for (int i = 0; i < png.Length; i++)
            {
                rtf.Append(png[i].ToString("x2"));
                if (i % 64 == 63) rtf.Append('\n');
            }
            rtf.Append('}');
        }
    }
}
