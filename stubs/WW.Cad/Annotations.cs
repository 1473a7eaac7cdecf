// Stand-in for WW.Cad (WW.Cad.Model.Entities): aligned dimensions and tables, written as the lines and texts they show; only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WW.Cad.IO;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.Model.Entities;

public abstract class DxfExploded : DxfEntity
{
    internal override IEnumerable<Point3D> Points() => Parts().SelectMany(p => p.Points());

    internal override void Write(DxfWriter w)
    {
    }
}

public abstract class DxfDimension : DxfExploded
{
    internal DxfDimension(DxfDimensionStyle style)
    {
        DimensionStyle = style;
    }

    public DxfDimensionStyle DimensionStyle { get; set; }
    public DxfDimensionStyleOverrides DimensionStyleOverrides { get; private set; } = new DxfDimensionStyleOverrides();
    public double TextRotation { get; set; }

    internal override void CopyDeep(CloneContext context)
    {
        DimensionStyleOverrides = DimensionStyleOverrides.Copy();
    }

    public class Aligned : DxfDimension
    {
        public Aligned(DxfDimensionStyle style)
            : base(style)
        {
        }

        public Point3D ExtensionLine1StartPoint { get; set; }
        public Point3D ExtensionLine2StartPoint { get; set; }
        public Point3D DimensionLineLocation { get; set; }

        internal override void Transform(Matrix4D m)
        {
            ExtensionLine1StartPoint = m.Transform(ExtensionLine1StartPoint);
            ExtensionLine2StartPoint = m.Transform(ExtensionLine2StartPoint);
            DimensionLineLocation = m.Transform(DimensionLineLocation);
            TextRotation += m.Angle;
        }

        internal override IEnumerable<DxfEntity> Parts()
        {
            var o = DimensionStyleOverrides;
            double th = double.IsNaN(o.TextHeight) ? DimensionStyle.TextHeight : o.TextHeight;
            double arrow = double.IsNaN(o.ArrowSize) ? DimensionStyle.ArrowSize : o.ArrowSize;
            Point3D p1 = ExtensionLine1StartPoint, p2 = ExtensionLine2StartPoint;
            var d = p2 - p1;
            double len = d.Length;
            var parts = new List<DxfEntity>();
            if (len == 0)
            {
                return parts;
            }
            d = d * (1 / len);
            var n = new Vector3D(-d.Y, d.X, 0);
            double off = Vector3D.Dot(DimensionLineLocation - p1, n), gap = (off < 0 ? -th : th) * 0.25;
            Point3D a = p1 + n * off, b = p2 + n * off;
            parts.Add(new DxfLine(p1 + n * gap, a + n * gap));
            parts.Add(new DxfLine(p2 + n * gap, b + n * gap));
            parts.Add(new DxfLine(a, b));
            foreach (var tip in new[] { a, b })
            {
                var arrowhead = new DxfLwPolyline { Closed = true };
                var back = d * (tip.Equals(a) ? arrow : -arrow);
                arrowhead.Vertices.AddRange(new[] { 0, 1, -1 }.Select(s => tip + (s == 0 ? new Vector3D() : back + n * (s * arrow / 6)))
                    .Select(p => new DxfLwPolyline.Vertex(p.X, p.Y)).ToArray());
                parts.Add(arrowhead);
            }
            string text = len.ToString(DimensionStyle.ZeroHandling == ZeroHandling.SuppressDecimalTrailingZeroes ? "0.##" : "0.00", CultureInfo.InvariantCulture);
            var up = new Vector3D(-System.Math.Sin(TextRotation), System.Math.Cos(TextRotation), 0);
            var mid = a + (b - a) * 0.5 + up * (o.TextAboveDimensionLine ? th * 0.5 : 0);
            parts.Add(new DxfText(text, mid, th) { Rotation = TextRotation, HAlign = 1, VAlign = o.TextAboveDimensionLine ? 1 : 2 });
            return parts;
        }
    }
}

public class DxfTable : DxfExploded
{
    private readonly DxfTableStyle style;

    public DxfTable(DxfTableStyle style)
    {
        this.style = style;
    }

    public Point3D InsertionPoint { get; set; }
    public List<DxfTableRow> Rows { get; private set; } = new List<DxfTableRow>();
    public List<DxfTableColumn> Columns { get; private set; } = new List<DxfTableColumn>();
    public List<DxfTableCellRange> MergedCellRanges { get; private set; } = new List<DxfTableCellRange>();

    public int ColumnCount
    {
        get { return Columns.Count; }
        set
        {
            Columns = Enumerable.Range(0, value).Select(i => i < Columns.Count ? Columns[i] : new DxfTableColumn()).ToList();
            Rows.ForEach(r => r.Resize(value));
        }
    }

    public int RowCount
    {
        get { return Rows.Count; }
        set
        {
            Rows = Enumerable.Range(0, value).Select(i => i < Rows.Count ? Rows[i] : new DxfTableRow()).ToList();
            Rows.ForEach(r => r.Resize(Columns.Count));
        }
    }

    internal override void CopyDeep(CloneContext context)
    {
        Rows = Rows.Select(r => r.Copy()).ToList();
        Columns = Columns.Select(c => new DxfTableColumn { Width = c.Width }).ToList();
        MergedCellRanges = MergedCellRanges.ToList();
    }

    internal override void Transform(Matrix4D m)
    {
        InsertionPoint = m.Transform(InsertionPoint);
    }

    private T Get<T>(DxfTableCell cell, Func<DxfTableCellStyle, T> f, Func<T, bool> set, T def)
    {
        var s = new[] { cell.CellStyleOverrides, style.DataCellStyle, style.TableCellStyle }.FirstOrDefault(x => set(f(x)));
        return s == null ? def : f(s);
    }

    private DxfTableCellRange Range(int r, int c) => MergedCellRanges.FirstOrDefault(m => m.Contains(r, c));

    private bool Joined(int r1, int c1, int r2, int c2) => Range(r1, c1) != null && Range(r1, c1) == Range(r2, c2);

    internal override IEnumerable<DxfEntity> Parts()
    {
        var parts = new List<DxfEntity>();
        int nr = Rows.Count, nc = Columns.Count;
        var xs = new double[nc + 1];
        var ys = new double[nr + 1];
        xs[0] = InsertionPoint.X;
        ys[0] = InsertionPoint.Y;
        for (int j = 0; j < nc; j++)
        {
            xs[j + 1] = xs[j] + Columns[j].Width;
        }
        for (int i = 0; i < nr; i++)
        {
            ys[i + 1] = ys[i] - (Rows[i].Height > 0 ? Rows[i].Height : 7);
        }
        var border = new EntityColor(Get(new DxfTableCell(), s => s.BorderColor.Index, v => v != 0, (short)0));
        Action<double, double, double, double> line = (x1, y1, x2, y2) =>
            parts.Add(new DxfLine(new Point3D(x1, y1, InsertionPoint.Z), new Point3D(x2, y2, InsertionPoint.Z)) { Color = border });
        for (int i = 0; i <= nr; i++)
        {
            for (int j = 0; j < nc; j++)
            {
                if (i == 0 || i == nr || !Joined(i - 1, j, i, j))
                {
                    line(xs[j], ys[i], xs[j + 1], ys[i]);
                }
            }
        }
        for (int j = 0; j <= nc; j++)
        {
            for (int i = 0; i < nr; i++)
            {
                if (j == 0 || j == nc || !Joined(i, j - 1, i, j))
                {
                    line(xs[j], ys[i], xs[j], ys[i + 1]);
                }
            }
        }
        for (int i = 0; i < nr; i++)
        {
            for (int j = 0; j < nc; j++)
            {
                var cell = Rows[i].Cells[j];
                var m = Range(i, j) ?? new DxfTableCellRange(i, j, i, j);
                if (cell.Contents.Items.Count == 0 || m.Top != i || m.Left != j)
                {
                    continue;
                }
                int r2 = System.Math.Min(m.Bottom, nr - 1), c2 = System.Math.Min(m.Right, nc - 1);
                var ts = Get<DxfTextStyle>(cell, s => s.TextStyle, v => v != null, null);
                double th = Get(cell, s => s.TextHeight, v => !double.IsNaN(v), ts != null && ts.FixedHeight > 0 ? ts.FixedHeight : 2.5);
                double hm = Get(cell, s => s.HorizontalMargin, v => !double.IsNaN(v), style.HorizontalCellMargin);
                double vm = Get(cell, s => s.VerticalMargin, v => !double.IsNaN(v), style.VerticalCellMargin);
                int al = (int)Get(cell, s => s.CellAlignment, v => v != 0, CellAlignment.TopLeft), h = (al - 1) % 3, v0 = (al - 1) / 3;
                double x = h == 0 ? xs[j] + hm : h == 1 ? (xs[j] + xs[c2 + 1]) / 2 : xs[c2 + 1] - hm;
                double y = v0 == 0 ? ys[i] - vm : v0 == 1 ? (ys[i] + ys[r2 + 1]) / 2 : ys[r2 + 1] + vm;
                parts.Add(new DxfMText(string.Join("\n", cell.Contents.Items), new Point3D(x, y, InsertionPoint.Z), th)
                {
                    Attachment = al,
                    TextStyle = ts,
                    Color = new EntityColor(Get(cell, s => s.ContentColor.Index, c => c != 0, (short)0))
                });
            }
        }
        return parts;
    }
}

public class DxfTableColumn
{
    public double Width { get; set; }
}

public class DxfTableRow
{
    public double Height { get; set; }
    public List<DxfTableCell> Cells { get; private set; } = new List<DxfTableCell>();

    internal void Resize(int columns)
    {
        Cells = Enumerable.Range(0, columns).Select(i => i < Cells.Count ? Cells[i] : new DxfTableCell()).ToList();
    }

    internal DxfTableRow Copy()
    {
        var r = new DxfTableRow { Height = Height };
        r.Cells = Cells.Select(c => new DxfTableCell
        {
            CellStyleOverrides = c.CellStyleOverrides, Contents = new DxfTableCellContentCollection(c.Contents.Items)
        }).ToList();
        return r;
    }
}

public class DxfTableCell
{
    public DxfTableCellContentCollection Contents { get; internal set; } = new DxfTableCellContentCollection(new string[0]);
    public DxfTableCellStyle CellStyleOverrides { get; internal set; } = new DxfTableCellStyle();
}

public class DxfTableCellContentCollection
{
    internal readonly List<string> Items;

    internal DxfTableCellContentCollection(IEnumerable<string> items)
    {
        Items = items.ToList();
    }

    public void Add(DxfValueFormat format, int value)
    {
        Items.Add(format.Format(value));
    }

    public void Add(DxfValueFormat format, string value)
    {
        Items.Add(format.Format(value));
    }
}
