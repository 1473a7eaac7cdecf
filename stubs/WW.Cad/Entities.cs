// Stand-in for WW.Cad (WW.Cad.Model.Entities): the entities VelroRa draws, with transformation, bounds, cloning and DXF output; only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WW.Cad.Base;
using WW.Cad.Drawing;
using WW.Cad.IO;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Collections.Generic;
using WW.Math;

namespace WW.Cad.Model.Entities
{
    [Flags]
    public enum BoundaryPathType
    {
        Polyline = 2, Outermost = 16
    }

    [Flags]
    public enum ImageDisplayFlags
    {
        ShowImage = 1, Transparency = 8
    }

    public class DxfPattern
    {
    }

    public abstract class DxfEntity : IGraphCloneable
    {
        public DxfLayer Layer { get; set; }
        public EntityColor Color { get; set; }

        public IGraphCloneable Clone(CloneContext context)
        {
            var e = (DxfEntity)MemberwiseClone();
            e.CopyDeep(context);
            return e;
        }

        public void TransformMe(TransformConfig config, Matrix4D matrix)
        {
            Transform(matrix);
        }

        internal virtual void CopyDeep(CloneContext context)
        {
        }

        internal abstract void Transform(Matrix4D m);
        internal abstract IEnumerable<Point3D> Points();
        internal abstract void Write(DxfWriter w);

        internal virtual IEnumerable<DxfEntity> Parts() => null;
        internal virtual DxfTextStyle Style => null;

        internal virtual void AddBounds(Bounds3D b, Matrix4D m)
        {
            foreach (var p in Points())
            {
                b.Update(m.Transform(p));
            }
        }

        internal static Point3D P3(Point2D p) => new Point3D(p.X, p.Y, 0);
        internal static Point2D P2(Point3D p) => new Point2D(p.X, p.Y);
        internal static Point2D T2(Matrix4D m, double x, double y) => P2(m.Transform(new Point3D(x, y, 0)));

        internal static IEnumerable<Point3D> ArcPoints(IList<Point3D> pts, IList<double> bulges, bool closed)
        {
            for (int i = 0; i < pts.Count; i++)
            {
                yield return pts[i];
                if (bulges[i] != 0 && (closed || i < pts.Count - 1))
                {
                    var a = pts[i];
                    var d = pts[(i + 1) % pts.Count] - a;
                    yield return new Point3D(a.X + d.X / 2 + d.Y * bulges[i] / 2, a.Y + d.Y / 2 - d.X * bulges[i] / 2, a.Z);
                }
            }
        }
    }

    public class DxfLine : DxfEntity
    {
        internal Point3D Start, End;

        public DxfLine(Point2D start, Point2D end)
        {
            Start = P3(start);
            End = P3(end);
        }

        internal DxfLine(Point3D start, Point3D end)
        {
            Start = start;
            End = end;
        }

        public double Thickness { get; set; }

        internal override void Transform(Matrix4D m)
        {
            Start = m.Transform(Start);
            End = m.Transform(End);
        }

        internal override IEnumerable<Point3D> Points() => new[] { Start, End };

        internal override void Write(DxfWriter w)
        {
            w.Head("LINE", this, "AcDbLine");
            if (Thickness != 0)
            {
                w.G(39, Thickness);
            }
            w.Pt(10, Start);
            w.Pt(11, End);
        }
    }

    public class DxfCircle : DxfEntity
    {
        internal Point3D Center;
        internal double Radius;

        public DxfCircle(Point3D center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        internal override void Transform(Matrix4D m)
        {
            Center = m.Transform(Center);
            Radius *= m.Scale;
        }

        internal override IEnumerable<Point3D> Points()
        {
            var c = Center;
            var r = Radius;
            return new[] { new Point3D(c.X - r, c.Y - r, c.Z), new Point3D(c.X + r, c.Y + r, c.Z) };
        }

        internal override void AddBounds(Bounds3D b, Matrix4D m)
        {
            var c = m.Transform(Center);
            var r = Radius * m.Scale;
            b.Update(new Point3D(c.X - r, c.Y - r, c.Z));
            b.Update(new Point3D(c.X + r, c.Y + r, c.Z));
        }

        internal override void Write(DxfWriter w)
        {
            w.Head("CIRCLE", this, "AcDbCircle");
            w.Pt(10, Center);
            w.G(40, Radius);
        }
    }

    public class DxfText : DxfEntity
    {
        internal string Text;
        internal Point3D Position;
        internal double Height, Rotation;
        internal int HAlign, VAlign;
        internal DxfTextStyle TextStyle;

        public DxfText(string text, Point3D position, double height)
        {
            Text = text ?? "";
            Position = position;
            Height = height;
        }

        internal override DxfTextStyle Style => TextStyle;

        internal override void Transform(Matrix4D m)
        {
            Position = m.Transform(Position);
            Height *= m.Scale;
            Rotation += m.Angle;
        }

        internal override IEnumerable<Point3D> Points()
        {
            double w = Text.Length * Height * 0.7, c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
            double x0 = -w * HAlign / 2, y0 = VAlign == 2 ? -Height / 2 : VAlign == 3 ? -Height : 0;
            var p = Position;
            return new[] { x0, x0 + w }.SelectMany(x => new[] { y0, y0 + Height }.Select(y => new Point3D(p.X + x * c - y * s, p.Y + x * s + y * c, p.Z)));
        }

        internal override void Write(DxfWriter w)
        {
            w.Head("TEXT", this, "AcDbText");
            w.Pt(10, Position);
            w.G(40, Height);
            w.G(1, Text);
            w.G(50, Rotation * 180 / System.Math.PI);
            if (TextStyle != null)
            {
                w.G(7, TextStyle.Name);
            }
            if (HAlign != 0 || VAlign != 0)
            {
                w.G(72, HAlign);
                w.Pt(11, Position);
            }
            w.G(100, "AcDbText");
            if (VAlign != 0)
            {
                w.G(73, VAlign);
            }
        }
    }

    public class DxfMText : DxfEntity
    {
        internal string Text;
        internal Point3D Position;
        internal double Height, Rotation;
        internal int Attachment = 1;
        internal DxfTextStyle TextStyle;

        public DxfMText(string text, Point3D position, double height)
        {
            Text = text ?? "";
            Position = position;
            Height = height;
        }

        internal override DxfTextStyle Style => TextStyle;

        internal override void Transform(Matrix4D m)
        {
            Position = m.Transform(Position);
            Height *= m.Scale;
            Rotation += m.Angle;
        }

        internal override IEnumerable<Point3D> Points()
        {
            var lines = Text.Split('\n');
            double w = lines.Max(l => l.Length) * Height * 0.7, h = lines.Length * Height * 1.67;
            double c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
            double x0 = -w * ((Attachment - 1) % 3) / 2, y0 = h * ((Attachment - 1) / 3) / 2 - h;
            var p = Position;
            return new[] { x0, x0 + w }.SelectMany(x => new[] { y0, y0 + h }.Select(y => new Point3D(p.X + x * c - y * s, p.Y + x * s + y * c, p.Z)));
        }

        internal override void Write(DxfWriter w)
        {
            w.Head("MTEXT", this, "AcDbMText");
            w.Pt(10, Position);
            w.G(40, Height);
            w.G(71, Attachment);
            w.G(72, 1);
            var t = Text.Replace("\r", "").Replace("\n", "\\P");
            for (; t.Length > 250; t = t.Substring(250))
            {
                w.G(3, t.Substring(0, 250));
            }
            w.G(1, t);
            if (TextStyle != null)
            {
                w.G(7, TextStyle.Name);
            }
            w.Pt(11, new Point3D(System.Math.Cos(Rotation), System.Math.Sin(Rotation), 0));
        }
    }

    public class DxfInsert : DxfEntity
    {
        internal Point3D InsertionPoint;
        internal Vector3D ScaleFactor = new Vector3D(1, 1, 1);
        internal double Rotation;

        public DxfInsert()
        {
        }

        public DxfInsert(DxfBlock block)
        {
            Block = block;
        }

        public DxfInsert(DxfBlock block, Point3D insertionPoint)
        {
            Block = block;
            InsertionPoint = insertionPoint;
        }

        public DxfBlock Block { get; set; }

        internal Matrix4D Matrix => Transformation4D.Translation(InsertionPoint - Point3D.Zero) * Transformation4D.RotateZ(Rotation) * Transformation4D.Scaling(ScaleFactor);

        internal override void CopyDeep(CloneContext context)
        {
            Block = context.Map(Block);
        }

        internal override void Transform(Matrix4D m)
        {
            InsertionPoint = m.Transform(InsertionPoint);
            Rotation += m.Angle;
            ScaleFactor = ScaleFactor * m.Scale;
        }

        internal override IEnumerable<Point3D> Points() => new[] { InsertionPoint };

        internal override void AddBounds(Bounds3D b, Matrix4D m)
        {
            if (Block != null)
            {
                foreach (var e in Block.Entities)
                {
                    e.AddBounds(b, m * Matrix);
                }
            }
        }

        internal override void Write(DxfWriter w)
        {
            if (Block == null)
            {
                return;
            }
            w.Head("INSERT", this, "AcDbBlockReference");
            w.G(2, Block.Name);
            w.Pt(10, InsertionPoint);
            w.G(41, ScaleFactor.X);
            w.G(42, ScaleFactor.Y);
            w.G(43, ScaleFactor.Z);
            w.G(50, Rotation * 180 / System.Math.PI);
        }
    }

    public class DxfLwPolyline : DxfEntity
    {
        public struct Vertex
        {
            internal Point2D Position;
            internal double Bulge;

            public Vertex(Point2D position)
                : this(position, 0)
            {
            }

            public Vertex(Point2D position, double bulge)
            {
                Position = position;
                Bulge = bulge;
            }

            public Vertex(double x, double y)
                : this(new Point2D(x, y), 0)
            {
            }
        }

        public DxfList<Vertex> Vertices { get; private set; } = new DxfList<Vertex>();
        public bool Closed { get; set; }

        internal override void CopyDeep(CloneContext context)
        {
            var v = Vertices;
            Vertices = new DxfList<Vertex>();
            Vertices.AddRange(v);
        }

        internal override void Transform(Matrix4D m)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                var v = Vertices[i];
                Vertices[i] = new Vertex(T2(m, v.Position.X, v.Position.Y), m.Mirrors ? -v.Bulge : v.Bulge);
            }
        }

        internal override IEnumerable<Point3D> Points() => ArcPoints(Vertices.Select(v => P3(v.Position)).ToList(), Vertices.Select(v => v.Bulge).ToList(), Closed);

        internal override void Write(DxfWriter w)
        {
            w.Head("LWPOLYLINE", this, "AcDbPolyline");
            w.G(90, Vertices.Count);
            w.G(70, Closed ? 1 : 0);
            foreach (var v in Vertices)
            {
                w.G(10, v.Position.X);
                w.G(20, v.Position.Y);
                if (v.Bulge != 0)
                {
                    w.G(42, v.Bulge);
                }
            }
        }
    }

    public struct DxfVertex2D
    {
        internal double X, Y, Bulge;

        public DxfVertex2D(double x, double y)
        {
            X = x;
            Y = y;
            Bulge = 0;
        }
    }

    public struct DxfVertex3D
    {
        internal Point3D P;

        public DxfVertex3D(double x, double y, double z)
        {
            P = new Point3D(x, y, z);
        }
    }

    public class DxfPolyline2D : DxfEntity
    {
        public DxfList<DxfVertex2D> Vertices { get; private set; } = new DxfList<DxfVertex2D>();
        public bool Closed { get; set; }

        internal override void CopyDeep(CloneContext context)
        {
            var v = Vertices;
            Vertices = new DxfList<DxfVertex2D>();
            Vertices.AddRange(v);
        }

        internal override void Transform(Matrix4D m)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                var p = T2(m, Vertices[i].X, Vertices[i].Y);
                Vertices[i] = new DxfVertex2D(p.X, p.Y) { Bulge = m.Mirrors ? -Vertices[i].Bulge : Vertices[i].Bulge };
            }
        }

        internal override IEnumerable<Point3D> Points() => ArcPoints(Vertices.Select(v => new Point3D(v.X, v.Y, 0)).ToList(), Vertices.Select(v => v.Bulge).ToList(), Closed);

        internal override void Write(DxfWriter w)
        {
            w.Polyline(this, false, Closed, Vertices.Select(v => new Point3D(v.X, v.Y, 0)).ToList(), Vertices.Select(v => v.Bulge).ToList());
        }
    }

    public class DxfPolyline3D : DxfEntity
    {
        public DxfList<DxfVertex3D> Vertices { get; private set; } = new DxfList<DxfVertex3D>();
        public bool Closed { get; set; }

        internal override void CopyDeep(CloneContext context)
        {
            var v = Vertices;
            Vertices = new DxfList<DxfVertex3D>();
            Vertices.AddRange(v);
        }

        internal override void Transform(Matrix4D m)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertices[i] = new DxfVertex3D { P = m.Transform(Vertices[i].P) };
            }
        }

        internal override IEnumerable<Point3D> Points() => Vertices.Select(v => v.P);

        internal override void Write(DxfWriter w)
        {
            w.Polyline(this, true, Closed, Vertices.Select(v => v.P).ToList(), null);
        }
    }

    public class DxfHatch : DxfEntity
    {
        public DxfPattern Pattern { get; set; }
        public List<BoundaryPath> BoundaryPaths { get; private set; } = new List<BoundaryPath>();

        public class BoundaryPath
        {
            internal BoundaryPathType Type;

            public BoundaryPath(BoundaryPathType type)
            {
                Type = type;
            }

            public Polyline PolylineData { get; set; }

            public class Polyline
            {
                internal bool Closed;
                internal Vertex[] Vertices;

                public Polyline(bool closed, Vertex[] vertices)
                {
                    Closed = closed;
                    Vertices = vertices;
                }

                public struct Vertex
                {
                    internal double X, Y, Bulge;

                    public Vertex(double x, double y)
                        : this(x, y, 0)
                    {
                    }

                    public Vertex(double x, double y, double bulge)
                    {
                        X = x;
                        Y = y;
                        Bulge = bulge;
                    }
                }
            }
        }

        private IEnumerable<BoundaryPath.Polyline> Polylines => BoundaryPaths.Where(p => p.PolylineData != null).Select(p => p.PolylineData);

        internal override void CopyDeep(CloneContext context)
        {
            BoundaryPaths = BoundaryPaths.Select(p => new BoundaryPath(p.Type) { PolylineData = p.PolylineData == null ? null : new BoundaryPath.Polyline(p.PolylineData.Closed, (BoundaryPath.Polyline.Vertex[])p.PolylineData.Vertices.Clone()) }).ToList();
        }

        internal override void Transform(Matrix4D m)
        {
            foreach (var pl in Polylines)
            {
                pl.Vertices = pl.Vertices.Select(v =>
                {
                    var p = T2(m, v.X, v.Y);
                    return new BoundaryPath.Polyline.Vertex(p.X, p.Y, m.Mirrors ? -v.Bulge : v.Bulge);
                }).ToArray();
            }
        }

        internal override IEnumerable<Point3D> Points() => Polylines.SelectMany(pl => ArcPoints(pl.Vertices.Select(v => new Point3D(v.X, v.Y, 0)).ToList(), pl.Vertices.Select(v => v.Bulge).ToList(), pl.Closed));

        internal override void Write(DxfWriter w)
        {
            w.Head("HATCH", this, "AcDbHatch");
            w.Pt(10, Point3D.Zero);
            w.Pt(210, new Point3D(0, 0, 1));
            w.G(2, "SOLID");
            w.G(70, 1);
            w.G(71, 0);
            w.G(91, Polylines.Count());
            foreach (var p in BoundaryPaths.Where(p => p.PolylineData != null))
            {
                var pl = p.PolylineData;
                w.G(92, (int)(p.Type | BoundaryPathType.Polyline));
                w.G(72, pl.Vertices.Any(v => v.Bulge != 0) ? 1 : 0);
                w.G(73, pl.Closed ? 1 : 0);
                w.G(93, pl.Vertices.Length);
                foreach (var v in pl.Vertices)
                {
                    w.G(10, v.X);
                    w.G(20, v.Y);
                    if (pl.Vertices.Any(x => x.Bulge != 0))
                    {
                        w.G(42, v.Bulge);
                    }
                }
                w.G(97, 0);
            }
            w.G(75, 0);
            w.G(76, 1);
            w.G(98, 0);
        }
    }

    public class DxfImage : DxfEntity
    {
        public DxfImageDef ImageDef { get; set; }
        public Point3D InsertionPoint { get; set; }
        public ImageDisplayFlags ImageDisplayFlags { get; set; }

        public void SetDefaultBoundaryVertices()
        {
        }

        internal override void Transform(Matrix4D m)
        {
            InsertionPoint = m.Transform(InsertionPoint);
        }

        internal override IEnumerable<Point3D> Points()
        {
            var s = ImageDef == null ? Size2D.Zero : ImageDef.Size;
            return new[] { InsertionPoint, new Point3D(InsertionPoint.X + s.X, InsertionPoint.Y + s.Y, InsertionPoint.Z) };
        }

        internal override void Write(DxfWriter w)
        {
        }
    }

    public class DxfViewport : DxfEntity
    {
        public Point3D Center { get; set; }
        public Size2D Size { get; set; }
        public Point2D ViewCenter { get; set; }
        public double ViewHeight { get; set; }
        public Point3D Target { get; set; }
        public bool PaperSpace { get; set; }
        public bool Visible { get; set; }

        internal override void Transform(Matrix4D m)
        {
            Center = m.Transform(Center);
        }

        internal override IEnumerable<Point3D> Points()
        {
            var c = Center;
            return new[] { new Point3D(c.X - Size.X / 2, c.Y - Size.Y / 2, c.Z), new Point3D(c.X + Size.X / 2, c.Y + Size.Y / 2, c.Z) };
        }

        internal override void Write(DxfWriter w)
        {
            w.Head("VIEWPORT", this, "AcDbViewport");
            w.Pt(10, Center);
            w.G(40, Size.X);
            w.G(41, Size.Y);
            w.G(68, ++w.ViewportId);
            w.G(69, w.ViewportId);
            w.Pt2(12, ViewCenter.X, ViewCenter.Y);
            w.Pt2(13, 0, 0);
            w.Pt2(14, 10, 10);
            w.Pt2(15, 10, 10);
            w.Pt(16, new Point3D(0, 0, 1));
            w.Pt(17, Target);
            w.G(42, 50.0);
            w.G(43, 0.0);
            w.G(44, 0.0);
            w.G(45, ViewHeight);
            w.G(50, 0.0);
            w.G(51, 0.0);
            w.G(72, 1000);
            w.G(90, 32864);
            w.G(1, "");
            w.G(281, 0);
            w.G(71, 1);
            w.G(74, 0);
            w.Pt(110, Point3D.Zero);
            w.Pt(111, new Point3D(1, 0, 0));
            w.Pt(112, new Point3D(0, 1, 0));
            w.G(79, 0);
            w.G(146, 0.0);
        }
    }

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
            var o = DimensionStyleOverrides;
            DimensionStyleOverrides = new DxfDimensionStyleOverrides { TextHeight = o.TextHeight, ArrowSize = o.ArrowSize, TextAboveDimensionLine = o.TextAboveDimensionLine };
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
                if (len == 0)
                {
                    return new DxfEntity[0];
                }
                d = d * (1 / len);
                var n = new Vector3D(-d.Y, d.X, 0);
                double off = Vector3D.Dot(DimensionLineLocation - p1, n), sg = off < 0 ? -1 : 1, gap = th * 0.25;
                Point3D a = p1 + n * off, b = p2 + n * off;
                var parts = new List<DxfEntity>
                {
                    new DxfLine(p1 + n * (sg * gap), a + n * (sg * gap)),
                    new DxfLine(p2 + n * (sg * gap), b + n * (sg * gap)),
                    new DxfLine(a, b)
                };
                foreach (var tip in new[] { a, b })
                {
                    var dir = tip.Equals(a) ? d : d * -1;
                    var pl = new DxfLwPolyline { Closed = true };
                    pl.Vertices.AddRange(new DxfLwPolyline.Vertex(tip.X, tip.Y), Corner(tip, dir, n, arrow, 1), Corner(tip, dir, n, arrow, -1));
                    parts.Add(pl);
                }
                string format = DimensionStyle.ZeroHandling == ZeroHandling.SuppressDecimalTrailingZeroes ? "0.##" : "0.00";
                double r = TextRotation;
                var up = new Vector3D(-System.Math.Sin(r), System.Math.Cos(r), 0);
                var mid = a + (b - a) * 0.5 + up * (o.TextAboveDimensionLine ? th * 0.5 : 0);
                parts.Add(new DxfText(len.ToString(format, CultureInfo.InvariantCulture), mid, th) { Rotation = r, HAlign = 1, VAlign = o.TextAboveDimensionLine ? 1 : 2 });
                return parts;
            }

            private static DxfLwPolyline.Vertex Corner(Point3D tip, Vector3D dir, Vector3D n, double size, int side)
            {
                var p = tip + dir * size + n * (side * size / 6);
                return new DxfLwPolyline.Vertex(p.X, p.Y);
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
                while (Columns.Count < value)
                {
                    Columns.Add(new DxfTableColumn());
                }
                Columns.RemoveRange(value, Columns.Count - value);
                foreach (var r in Rows)
                {
                    r.Resize(value);
                }
            }
        }

        public int RowCount
        {
            get { return Rows.Count; }
            set
            {
                while (Rows.Count < value)
                {
                    Rows.Add(new DxfTableRow(Columns.Count));
                }
                Rows.RemoveRange(value, Rows.Count - value);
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
            foreach (var s in new[] { cell.CellStyleOverrides, style.DataCellStyle, style.TableCellStyle })
            {
                if (set(f(s)))
                {
                    return f(s);
                }
            }
            return def;
        }

        private DxfTableCellRange Range(int r, int c) => MergedCellRanges.FirstOrDefault(m => m.Contains(r, c));

        private bool Joined(int r1, int c1, int r2, int c2)
        {
            var m = Range(r1, c1);
            return m != null && m == Range(r2, c2);
        }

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
            double z = InsertionPoint.Z;
            for (int i = 0; i <= nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    if (i == 0 || i == nr || !Joined(i - 1, j, i, j))
                    {
                        parts.Add(new DxfLine(new Point3D(xs[j], ys[i], z), new Point3D(xs[j + 1], ys[i], z)) { Color = border });
                    }
                }
            }
            for (int j = 0; j <= nc; j++)
            {
                for (int i = 0; i < nr; i++)
                {
                    if (j == 0 || j == nc || !Joined(i, j - 1, i, j))
                    {
                        parts.Add(new DxfLine(new Point3D(xs[j], ys[i], z), new Point3D(xs[j], ys[i + 1], z)) { Color = border });
                    }
                }
            }
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc && j < Rows[i].Cells.Count; j++)
                {
                    var cell = Rows[i].Cells[j];
                    var m = Range(i, j);
                    if (cell.Contents.Items.Count == 0 || (m != null && (m.Top != i || m.Left != j)))
                    {
                        continue;
                    }
                    int r2 = m == null ? i : System.Math.Min(m.Bottom, nr - 1), c2 = m == null ? j : System.Math.Min(m.Right, nc - 1);
                    var ts = Get<DxfTextStyle>(cell, s => s.TextStyle, v => v != null, null);
                    double th = Get(cell, s => s.TextHeight, v => !double.IsNaN(v), ts != null && ts.FixedHeight > 0 ? ts.FixedHeight : 2.5);
                    double hm = Get(cell, s => s.HorizontalMargin, v => !double.IsNaN(v), style.HorizontalCellMargin);
                    double vm = Get(cell, s => s.VerticalMargin, v => !double.IsNaN(v), style.VerticalCellMargin);
                    int al = (int)Get(cell, s => s.CellAlignment, v => v != 0, CellAlignment.TopLeft);
                    int h = (al - 1) % 3, v0 = (al - 1) / 3;
                    double x = h == 0 ? xs[j] + hm : h == 1 ? (xs[j] + xs[c2 + 1]) / 2 : xs[c2 + 1] - hm;
                    double y = v0 == 0 ? ys[i] - vm : v0 == 1 ? (ys[i] + ys[r2 + 1]) / 2 : ys[r2 + 1] + vm;
                    parts.Add(new DxfMText(string.Join("\n", cell.Contents.Items), new Point3D(x, y, z), th)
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
        internal DxfTableRow(int columns)
        {
            Resize(columns);
        }

        public double Height { get; set; }
        public List<DxfTableCell> Cells { get; private set; } = new List<DxfTableCell>();

        internal void Resize(int columns)
        {
            while (Cells.Count < columns)
            {
                Cells.Add(new DxfTableCell());
            }
            Cells.RemoveRange(columns, Cells.Count - columns);
        }

        internal DxfTableRow Copy()
        {
            var r = new DxfTableRow(0) { Height = Height };
            r.Cells.AddRange(Cells.Select(c =>
            {
                var n = new DxfTableCell();
                n.Contents.Items.AddRange(c.Contents.Items);
                n.CellStyleOverrides = c.CellStyleOverrides;
                return n;
            }));
            return r;
        }
    }

    public class DxfTableCell
    {
        public DxfTableCellContentCollection Contents { get; } = new DxfTableCellContentCollection();
        public DxfTableCellStyle CellStyleOverrides { get; internal set; } = new DxfTableCellStyle();
    }

    public class DxfTableCellContentCollection
    {
        internal readonly List<string> Items = new List<string>();

        public void Add(DxfValueFormat format, int value)
        {
            Items.Add(format.Format(value));
        }

        public void Add(DxfValueFormat format, string value)
        {
            Items.Add(format.Format(value));
        }
    }
}
