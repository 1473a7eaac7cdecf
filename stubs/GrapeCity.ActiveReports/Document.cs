// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. The laid-out document: pages of drawing commands in inches, painting and printing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document
{
    public class SectionDocument : IDisposable
    {
        internal SectionDocument()
        {
            Pages = new PagesCollection();
        }

        public PagesCollection Pages { get; private set; }

        private PrintDocument CreatePrintDocument()
        {
            PrintDocument printDocument = new PrintDocument();
            int index = 0;
            if (Pages.Count > 0)
            {
                printDocument.DefaultPageSettings.PaperSize = new PaperSize("Report", (int)(Pages[0].Width * 100), (int)(Pages[0].Height * 100));
                printDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            }
            printDocument.BeginPrint += (sender, e) => index = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                if (index < Pages.Count)
                {
                    e.Graphics.PageUnit = GraphicsUnit.Pixel;
                    float dpi = e.Graphics.DpiX;
                    Pages[index].Paint(e.Graphics, -e.PageSettings.HardMarginX * dpi / 100f, -e.PageSettings.HardMarginY * dpi / 100f, dpi);
                }
                index++;
                e.HasMorePages = index < Pages.Count;
            };
            return printDocument;
        }

        public bool Print(bool showPrintDialog)
        {
            using (PrintDocument printDocument = CreatePrintDocument())
            {
                if (showPrintDialog)
                {
                    using (PrintDialog dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK) return false;
                    }
                }
                printDocument.Print();
            }
            return true;
        }

        public void Dispose()
        {
            Pages.Clear();
        }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    internal enum PageItemKind
    {
        Text,
        Line,
        Rectangle,
        Image
    }

    internal class PageItem
    {
        public PageItemKind Kind { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public StringAlignment Alignment { get; set; }
        public float LineWeight { get; set; }
        public float Radius { get; set; }
        public Image Image { get; set; }

        public float Top
        {
            get { return Math.Min(Y, Y + Height); }
        }

        public float Bottom
        {
            get { return Math.Max(Y, Y + Height); }
        }

        public string[] Lines
        {
            get { return (Text ?? "").Split('\n'); }
        }
    }

    public class PagesCollection : Collection<Page>
    {
        public void AddRange(PagesCollection pages)
        {
            foreach (Page page in pages.ToList()) Add(page);
        }
    }

    public class Page
    {
        internal Page(float width, float height)
        {
            Width = width;
            Height = height;
            Items = new List<PageItem>();
            Font = new Font("Arial", 10f, GraphicsUnit.Point);
        }

        public float Width { get; private set; }
        internal float Height { get; private set; }
        public Font Font { get; set; }
        internal List<PageItem> Items { get; private set; }

        public SizeF MeasureParagraphHeight(string text, float width, Font font, StringFormat format)
        {
            List<string> lines = TextMetrics.Wrap(text, font, width, true);
            return new SizeF(lines.Max(l => TextMetrics.Width(l, font)), lines.Count * TextMetrics.LineHeight(font));
        }

        public void DrawText(string text, float x, float y, float width, float height)
        {
            List<string> lines = TextMetrics.Wrap(text, Font, width, true);
            int fit = Math.Max(1, (int)(height / TextMetrics.LineHeight(Font) + 0.01f));
            Items.Add(new PageItem { Kind = PageItemKind.Text, X = x, Y = y, Width = width, Height = height, Font = Font, Text = string.Join("\n", lines.Take(fit)) });
        }

        internal void Paint(Graphics g, float originX, float originY, float scale)
        {
            GraphicsState state = g.Save();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            foreach (PageItem item in Items)
            {
                RectangleF r = new RectangleF(originX + item.X * scale, originY + item.Y * scale, item.Width * scale, item.Height * scale);
                using (Pen pen = new Pen(Color.Black, Math.Max(1f, item.LineWeight * scale / 72f)))
                {
                    if (item.Kind == PageItemKind.Line)
                    {
                        g.DrawLine(pen, r.X, r.Y, r.Right, r.Bottom);
                    }
                    else if (item.Kind == PageItemKind.Rectangle)
                    {
                        using (GraphicsPath path = RoundedRectangle(r, item.Radius * scale)) g.DrawPath(pen, path);
                    }
                    else if (item.Kind == PageItemKind.Image)
                    {
                        g.DrawImage(item.Image, r);
                    }
                    else
                    {
                        PaintText(g, item, r, scale);
                    }
                }
            }
            g.Restore(state);
        }

        private static void PaintText(Graphics g, PageItem item, RectangleF r, float scale)
        {
            float lineHeight = TextMetrics.LineHeight(item.Font) * scale;
            using (Font font = new Font(item.Font.FontFamily, Math.Max(0.5f, item.Font.SizeInPoints * scale / 72f), item.Font.Style, GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Alignment = item.Alignment;
                format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
                Region clip = g.Clip;
                g.SetClip(RectangleF.Inflate(r, 1, 1), CombineMode.Intersect);
                string[] lines = item.Lines;
                for (int i = 0; i < lines.Length; i++)
                {
                    g.DrawString(lines[i], font, Brushes.Black, new RectangleF(r.X, r.Y + i * lineHeight, r.Width, lineHeight + 2), format);
                }
                g.Clip = clip;
            }
        }

        private static GraphicsPath RoundedRectangle(RectangleF r, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            float d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
