// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. RTF export: texts, pictures, lines and boxes as shapes at their places on the page.
using System;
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
        public bool EnableShapes { get; set; }

        public void Export(SectionDocument document, string filePath)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}");
            Page first = document.Pages.FirstOrDefault();
            if (first != null) rtf.AppendFormat(@"\paperw{0}\paperh{1}", Twips(first.Width), Twips(first.Height));
            rtf.Append(@"\margl0\margr0\margt0\margb0" + "\n");
            for (int p = 0; p < document.Pages.Count; p++)
            {
                rtf.Append(@"\pard\plain ");
                foreach (PageItem item in document.Pages[p].Items.Where(i => EnableShapes || i.Kind == PageItemKind.Text || i.Kind == PageItemKind.Image))
                {
                    AppendShape(rtf, item);
                }
                rtf.Append(p < document.Pages.Count - 1 ? @"\page" : "").Append(@"\par" + "\n");
            }
            rtf.Append("}");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        private static int Twips(float inches)
        {
            return (int)Math.Round(inches * 1440);
        }

        private static void AppendShape(StringBuilder rtf, PageItem item)
        {
            float left = Math.Min(item.X, item.X + item.Width), right = Math.Max(item.X, item.X + item.Width);
            rtf.AppendFormat(@"{{\shp{{\*\shpinst\shpleft{0}\shptop{1}\shpright{2}\shpbottom{3}\shpfhdr0\shpbxpage\shpbypage\shpwr3\shpz0", Twips(left), Twips(item.Top), Twips(right), Twips(item.Bottom));
            if (item.Kind == PageItemKind.Image)
            {
                AppendPicture(rtf, item);
            }
            else if (item.Kind == PageItemKind.Text)
            {
                rtf.Append(@"{\sp{\sn shapeType}{\sv 202}}{\sp{\sn fFilled}{\sv 0}}{\sp{\sn fLine}{\sv 0}}{\sp{\sn dxTextLeft}{\sv 0}}{\sp{\sn dyTextTop}{\sv 0}}{\sp{\sn dxTextRight}{\sv 0}}{\sp{\sn dyTextBottom}{\sv 0}}{\shptxt\pard\plain");
                rtf.Append(item.Alignment == StringAlignment.Far ? @"\qr" : item.Alignment == StringAlignment.Center ? @"\qc" : "");
                rtf.AppendFormat(@"\sl{0}\slmult0 {{\fs{1}{2}{3} ", -Twips(TextMetrics.LineHeight(item.Font)), (int)Math.Round(item.Font.SizeInPoints * 2), item.Font.Bold ? @"\b" : "", item.Font.Italic ? @"\i" : "");
                rtf.Append(Escape(item.Text)).Append(@"}\par}");
            }
            else
            {
                int type = item.Kind == PageItemKind.Line ? 20 : item.Radius > 0 ? 2 : 1;
                rtf.AppendFormat(@"{{\sp{{\sn shapeType}}{{\sv {0}}}}}{{\sp{{\sn fFilled}}{{\sv 0}}}}{{\sp{{\sn lineWidth}}{{\sv {1}}}}}", type, (int)(Math.Max(0.25f, item.LineWeight) * 12700));
                if (type == 2) rtf.AppendFormat(@"{{\sp{{\sn adjustValue}}{{\sv {0}}}}}", (int)(21600 * Math.Min(0.5f, item.Radius / Math.Min(right - left, item.Bottom - item.Top))));
                if (type == 20 && item.Width * item.Height < 0) rtf.Append(@"{\sp{\sn fFlipV}{\sv 1}}");
            }
            rtf.Append("}}\n");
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
            rtf.AppendFormat(@"{{\sp{{\sn shapeType}}{{\sv 75}}}}{{\sp{{\sn fLine}}{{\sv 0}}}}{{\sp{{\sn pib}}{{\sv {{\pict\pngblip\picw{0}\pich{1}\picwgoal{2}\pichgoal{3}" + "\n", item.Image.Width, item.Image.Height, Twips(item.Width), Twips(item.Height));
            for (int i = 0; i < png.Length; i++)
            {
                rtf.Append(png[i].ToString("x2"));
                if (i % 64 == 63) rtf.Append('\n');
            }
            rtf.Append("}}}");
        }
    }
}
