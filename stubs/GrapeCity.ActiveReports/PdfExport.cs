// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. PDF export of a laid-out document (Helvetica text, lines, shapes, Flate images).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public enum ImageQuality
    {
        Highest
    }

    public class PdfExport
    {
        private const string Specials = "\u20AC\u2026\u2018\u2019\u201C\u201D\u2022\u2013\u2014";
        private static readonly int[] specialCodes = { 128, 133, 145, 146, 147, 148, 149, 150, 151 };
        private MemoryStream output;
        private List<long> offsets;

        public ImageQuality ImageQuality { get; set; }

        public void Export(SectionDocument document, string filePath)
        {
            output = new MemoryStream();
            offsets = new List<long>();
            Write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            int catalog = Reserve(), pages = Reserve();
            string fonts = "";
            string[] names = { "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique" };
            for (int i = 0; i < names.Length; i++)
            {
                int font = Reserve();
                WriteObject(font, "<</Type/Font/Subtype/Type1/BaseFont/" + names[i] + "/Encoding/WinAnsiEncoding>>");
                fonts += "/F" + i + " " + font + " 0 R";
            }
            Dictionary<Image, int> images = new Dictionary<Image, int>();
            List<int> kids = new List<int>();
            foreach (Page page in document.Pages)
            {
                StringBuilder content = new StringBuilder();
                HashSet<int> used = new HashSet<int>();
                foreach (PageItem item in page.Items)
                {
                    if (item.Kind == PageItemKind.Image)
                    {
                        int image;
                        if (!images.TryGetValue(item.Image, out image)) images[item.Image] = image = WriteImage(item.Image);
                        used.Add(image);
                        content.AppendFormat("q {0} 0 0 {1} {2} {3} cm /Im{4} Do Q\n", N(item.Width * 72), N(item.Height * 72), N(item.X * 72), N((page.Height - item.Y - item.Height) * 72), image);
                    }
                    else if (item.Kind == PageItemKind.Text)
                    {
                        AppendText(content, item, page.Height);
                    }
                    else if (item.Kind == PageItemKind.Line)
                    {
                        content.AppendFormat("{0} w {1} {2} m {3} {4} l S\n", N(item.LineWeight), N(item.X * 72), N((page.Height - item.Y) * 72), N((item.X + item.Width) * 72), N((page.Height - item.Y - item.Height) * 72));
                    }
                    else
                    {
                        AppendRectangle(content, item, page.Height);
                    }
                }
                int contents = Reserve(), pageObject = Reserve();
                WriteStream(contents, "", Encoding.ASCII.GetBytes(content.ToString()));
                string xobjects = string.Concat(used.Select(i => "/Im" + i + " " + i + " 0 R"));
                WriteObject(pageObject, "<</Type/Page/Parent " + pages + " 0 R/MediaBox[0 0 " + N(page.Width * 72) + " " + N(page.Height * 72) + "]/Resources<</Font<<" + fonts + ">>/XObject<<" + xobjects + ">>>>/Contents " + contents + " 0 R>>");
                kids.Add(pageObject);
            }
            WriteObject(pages, "<</Type/Pages/Kids[" + string.Join(" ", kids.Select(k => k + " 0 R")) + "]/Count " + kids.Count + ">>");
            WriteObject(catalog, "<</Type/Catalog/Pages " + pages + " 0 R>>");
            long xref = output.Position;
            StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets) table.Append(offset.ToString("D10") + " 00000 n \n");
            table.Append("trailer\n<</Size " + (offsets.Count + 1) + "/Root " + catalog + " 0 R>>\nstartxref\n" + xref + "\n%%EOF\n");
            Write(table.ToString());
            using (FileStream stream = File.Create(filePath)) output.WriteTo(stream);
        }

        private static string N(float value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private void AppendText(StringBuilder content, PageItem item, float pageHeight)
        {
            int font = (item.Font.Bold ? 1 : 0) + (item.Font.Italic ? 2 : 0);
            float size = item.Font.SizeInPoints, lineHeight = TextMetrics.LineHeight(item.Font);
            content.AppendFormat("q {0} {1} {2} {3} re W n BT /F{4} {5} Tf\n", N(item.X * 72 - 1), N((pageHeight - item.Y - item.Height) * 72 - 1), N(item.Width * 72 + 2), N(item.Height * 72 + 2), font, N(size));
            string[] lines = item.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                float free = item.Width - TextMetrics.Width(lines[i], item.Font);
                float x = item.X + (item.Alignment == StringAlignment.Far ? free : item.Alignment == StringAlignment.Center ? free / 2 : 0);
                float baseline = pageHeight - item.Y - i * lineHeight - TextMetrics.Ascent(item.Font);
                content.AppendFormat("1 0 0 1 {0} {1} Tm ({2}) Tj\n", N(x * 72), N(baseline * 72), Escape(lines[i]));
            }
            content.Append("ET Q\n");
        }

        private static string Escape(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                int special = Specials.IndexOf(c);
                int code = special >= 0 ? specialCodes[special] : c < 256 ? c : '?';
                if (code == '\\' || code == '(' || code == ')') result.Append('\\').Append((char)code);
                else if (code >= 32 && code < 127) result.Append((char)code);
                else if (code >= 127) result.Append('\\').Append(Convert.ToString(code, 8));
            }
            return result.ToString();
        }

        private static void AppendRectangle(StringBuilder content, PageItem item, float pageHeight)
        {
            float x = item.X * 72, y = (pageHeight - item.Y - item.Height) * 72, w = item.Width * 72, h = item.Height * 72;
            float r = Math.Min(item.Radius * 72, Math.Min(w, h) / 2), k = r * 0.4477f;
            content.Append(N(item.LineWeight) + " w ");
            if (r <= 0)
            {
                content.AppendFormat("{0} {1} {2} {3} re S\n", N(x), N(y), N(w), N(h));
                return;
            }
            content.AppendFormat("{0} {1} m {2} {1} l {3} {1} {4} {5} {4} {6} c {4} {7} l {4} {8} {3} {9} {2} {9} c ", N(x + r), N(y), N(x + w - r), N(x + w - k), N(x + w), N(y + k), N(y + r), N(y + h - r), N(y + h - k), N(y + h));
            content.AppendFormat("{0} {1} l {2} {1} {3} {4} {3} {5} c {3} {6} l {3} {7} {2} {8} {9} {8} c h S\n", N(x + r), N(y + h), N(x + k), N(x), N(y + h - k), N(y + h - r), N(y + r), N(y + k), N(y), N(x + r));
        }

        private int WriteImage(Image image)
        {
            using (Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] argb = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, argb, 0, argb.Length);
                bitmap.UnlockBits(data);
                byte[] rgb = new byte[bitmap.Width * bitmap.Height * 3];
                for (int row = 0, n = 0; row < bitmap.Height; row++)
                {
                    for (int col = 0; col < bitmap.Width; col++, n += 3)
                    {
                        int p = row * data.Stride + col * 4;
                        rgb[n] = argb[p + 2];
                        rgb[n + 1] = argb[p + 1];
                        rgb[n + 2] = argb[p];
                    }
                }
                int number = Reserve();
                WriteStream(number, "/Type/XObject/Subtype/Image/Width " + bitmap.Width + "/Height " + bitmap.Height + "/ColorSpace/DeviceRGB/BitsPerComponent 8/Filter/FlateDecode", Zlib(rgb));
                return number;
            }
        }

        private static byte[] Zlib(byte[] data)
        {
            MemoryStream result = new MemoryStream();
            result.WriteByte(0x78);
            result.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(result, CompressionMode.Compress, true)) deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            result.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            return result.ToArray();
        }

        private int Reserve()
        {
            offsets.Add(0);
            return offsets.Count;
        }

        private void Write(string text)
        {
            byte[] bytes = text.Select(c => (byte)c).ToArray();
            output.Write(bytes, 0, bytes.Length);
        }

        private void WriteObject(int number, string body)
        {
            offsets[number - 1] = output.Position;
            Write(number + " 0 obj\n" + body + "\nendobj\n");
        }

        private void WriteStream(int number, string dictionary, byte[] data)
        {
            offsets[number - 1] = output.Position;
            Write(number + " 0 obj\n<<" + dictionary + "/Length " + data.Length + ">>\nstream\n");
            output.Write(data, 0, data.Length);
            Write("\nendstream\nendobj\n");
        }
    }
}
