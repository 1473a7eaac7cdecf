// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. Preview control that paints a document's pages one below the other, scrollable.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : ScrollableControl
    {
        private const int Gap = 12;
        private SectionDocument document;
        private float zoom = 1f;

        public Viewer()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.DimGray;
        }

        public SectionDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                UpdateScrollSize();
            }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.1f, value);
                UpdateScrollSize();
            }
        }

        private float PixelsPerInch
        {
            get { return 96f * zoom; }
        }

        private void UpdateScrollSize()
        {
            if (document == null || document.Pages.Count == 0) AutoScrollMinSize = Size.Empty;
            else AutoScrollMinSize = new Size((int)(document.Pages.Max(p => p.Width) * PixelsPerInch) + 2 * Gap, (int)document.Pages.Sum(p => p.Height * PixelsPerInch + Gap) + Gap);
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null) return;
            float top = Gap + AutoScrollPosition.Y;
            foreach (Page page in document.Pages)
            {
                float width = page.Width * PixelsPerInch, height = page.Height * PixelsPerInch;
                float left = Math.Max(Gap, (ClientSize.Width - width) / 2) + AutoScrollPosition.X;
                RectangleF bounds = new RectangleF(left, top, width, height);
                if (bounds.IntersectsWith(e.ClipRectangle))
                {
                    e.Graphics.FillRectangle(Brushes.White, bounds);
                    e.Graphics.DrawRectangle(Pens.Black, left, top, width, height);
                    page.Paint(e.Graphics, left, top, PixelsPerInch);
                }
                top += height + Gap;
            }
        }
    }
}
