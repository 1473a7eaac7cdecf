// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. Report sections and their controls, laid out in inches.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum SizeModes
    {
        Zoom
    }

    public enum PictureAlignment
    {
        TopLeft
    }

    internal class Band
    {
        public Band()
        {
            Items = new List<PageItem>();
        }

        public List<PageItem> Items { get; private set; }
        public float Height { get; set; }
        public bool KeepTogether { get; set; }
    }

    public abstract class ARControl : ISupportInitialize
    {
        public string Name { get; set; }
        public virtual float Left { get; set; }
        public virtual float Top { get; set; }
        public virtual float Width { get; set; }
        public virtual float Height { get; set; }
        public string DataField { get; set; }

        public PointF Location
        {
            get { return new PointF(Left, Top); }
            set
            {
                Left = value.X;
                Top = value.Y;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal virtual void Bind(object value)
        {
        }

        internal abstract float Layout(SectionReport report, float x, float y, Band band);
    }

    public class ControlCollection : Collection<ARControl>
    {
        public void AddRange(ARControl[] controls)
        {
            foreach (ARControl control in controls) Add(control);
        }
    }

    public class Label : ARControl
    {
        public Label()
        {
            Text = "";
            MultiLine = true;
        }

        public string Text { get; set; }
        public string Style { get; set; }
        public string HyperLink { get; set; }
        public bool MultiLine { get; set; }

        internal override void Bind(object value)
        {
            Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal override float Layout(SectionReport report, float x, float y, Band band)
        {
            TextStyle style = report.StyleSheet.Resolve(Style);
            List<string> lines = TextMetrics.Wrap(Text, style.Font, Width, MultiLine);
            int fit = Math.Max(1, (int)(Height / TextMetrics.LineHeight(style.Font) + 0.01f));
            if (!string.IsNullOrEmpty(Text))
            {
                band.Items.Add(new PageItem { Kind = PageItemKind.Text, X = x, Y = y, Width = Width, Height = Height, Font = style.Font, Alignment = style.Align, Text = string.Join("\n", lines.Take(fit)) });
            }
            return Height;
        }
    }

    public class Line : ARControl
    {
        public Line()
        {
            LineWeight = 1f;
        }

        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; }

        public override float Left
        {
            get { return Math.Min(X1, X2); }
            set
            {
                float d = value - Left;
                X1 += d;
                X2 += d;
            }
        }

        public override float Top
        {
            get { return Math.Min(Y1, Y2); }
            set
            {
                float d = value - Top;
                Y1 += d;
                Y2 += d;
            }
        }

        public override float Width
        {
            get { return Math.Abs(X2 - X1); }
            set
            {
                if (X2 >= X1) X2 = X1 + value;
                else X1 = X2 + value;
            }
        }

        public override float Height
        {
            get { return Math.Abs(Y2 - Y1); }
            set
            {
                if (Y2 >= Y1) Y2 = Y1 + value;
                else Y1 = Y2 + value;
            }
        }

        internal override float Layout(SectionReport report, float x, float y, Band band)
        {
            band.Items.Add(new PageItem { Kind = PageItemKind.Line, X = x + X1 - Left, Y = y + Y1 - Top, Width = X2 - X1, Height = Y2 - Y1, LineWeight = LineWeight });
            return Height;
        }
    }

    public class Shape : ARControl
    {
        public CornersRadius RoundingRadius { get; set; }

        internal override float Layout(SectionReport report, float x, float y, Band band)
        {
            float percent = RoundingRadius == null ? 0 : RoundingRadius.TopLeft ?? RoundingRadius.Default;
            band.Items.Add(new PageItem { Kind = PageItemKind.Rectangle, X = x, Y = y, Width = Width, Height = Height, LineWeight = 1f, Radius = Math.Min(Width, Height) * Math.Min(50f, percent) / 100f });
            return Height;
        }
    }

    public class Picture : ARControl
    {
        private Stream imageData;

        internal Image Image { get; set; }
        public SizeModes SizeMode { get; set; }
        public PictureAlignment PictureAlignment { get; set; }
        public float LineWeight { get; set; }
        public string HyperLink { get; set; }

        public Stream ImageData
        {
            get { return imageData; }
            set
            {
                imageData = value;
                Image = Load(value);
            }
        }

        private static Image Load(Stream stream)
        {
            if (stream == null) return null;
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            return Image.FromStream(copy);
        }

        internal override void Bind(object value)
        {
            byte[] bytes = value as byte[];
            Image = value as Image ?? Load(bytes != null ? new MemoryStream(bytes) : value as Stream);
        }

        internal override float Layout(SectionReport report, float x, float y, Band band)
        {
            if (Image == null) return Height;
            float scale = Math.Min(Width / Image.Width, Height / Image.Height);
            band.Items.Add(new PageItem { Kind = PageItemKind.Image, X = x, Y = y, Width = Image.Width * scale, Height = Image.Height * scale, Image = Image });
            return Height;
        }
    }

    public class SubReport : ARControl
    {
        public SectionReport Report { get; set; }
        public bool CloseBorder { get; set; }

        internal override float Layout(SectionReport report, float x, float y, Band band)
        {
            return Report == null ? Height : Report.RunInline(x, y, band.Items);
        }
    }

    public abstract class Section
    {
        protected Section()
        {
            Controls = new ControlCollection();
        }

        public string Name { get; set; }
        public float Height { get; set; }
        public ControlCollection Controls { get; private set; }

        public event EventHandler Format;

        internal Band Layout(SectionReport report, object row, float left)
        {
            if (row != null)
            {
                foreach (ARControl control in Controls.Where(c => !string.IsNullOrEmpty(c.DataField)))
                {
                    var property = row.GetType().GetProperty(control.DataField);
                    if (property != null) control.Bind(property.GetValue(row, null));
                }
            }
            if (Format != null) Format(this, EventArgs.Empty);
            Detail detail = this as Detail;
            Band band = new Band { Height = Height, KeepTogether = detail != null && detail.KeepTogether };
            List<KeyValuePair<float, float>> grown = new List<KeyValuePair<float, float>>();
            foreach (ARControl control in Controls.OrderBy(c => c.Top))
            {
                float top = control.Top, shift = grown.Where(g => g.Key <= top + 0.001f).Sum(g => g.Value);
                float height = control.Layout(report, left + control.Left, top + shift, band);
                if (height > control.Height + 0.001f) grown.Add(new KeyValuePair<float, float>(top + control.Height, height - control.Height));
                band.Height = Math.Max(band.Height, top + shift + height);
            }
            return band;
        }
    }

    public class SectionCollection : Collection<Section>
    {
    }

    public class Detail : Section
    {
        public float ColumnSpacing { get; set; }
        public bool KeepTogether { get; set; }
    }

    public class PageHeader : Section
    {
    }

    public class PageFooter : Section
    {
    }

    public class GroupHeader : Section
    {
    }

    public class GroupFooter : Section
    {
    }
}
