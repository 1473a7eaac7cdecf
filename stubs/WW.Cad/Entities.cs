// Stand-in for WW.Cad (WW.Cad.Model.Entities): the entities VelroRa draws, with transformation, bounds, cloning and DXF output; only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Linq;
using WW.Cad.Base;
using WW.Cad.Drawing;
using WW.Cad.IO;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Collections.Generic;
using WW.Math;

namespace WW.Cad.Model.Entities;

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

    internal static Point3D P3(double x, double y) => new Point3D(x, y, 0);

    internal static IEnumerable<Point3D> ArcPoints(List<Point3D> pts, List<double> bulges, bool closed)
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
        : this(P3(start.X, start.Y), P3(end.X, end.Y))
    {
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
        w.G(39, Thickness);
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

    internal override IEnumerable<Point3D> Points() => new[] { -Radius, Radius }.Select(r => new Point3D(Center.X + r, Center.Y + r, Center.Z));

    internal override void AddBounds(Bounds3D b, Matrix4D m)
    {
        new DxfCircle(m.Transform(Center), Radius * m.Scale).Points().ToList().ForEach(b.Update);
    }

    internal override void Write(DxfWriter w)
    {
        w.Head("CIRCLE", this, "AcDbCircle");
        w.Pt(10, Center);
        w.G(40, Radius);
    }
}

public abstract class DxfTextBase : DxfEntity
{
    internal string Text;
    internal Point3D Position;
    internal double Height, Rotation;
    internal DxfTextStyle TextStyle;

    internal DxfTextBase(string text, Point3D position, double height)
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

    internal IEnumerable<Point3D> Box(double w, double h, double x0, double y0)
    {
        double c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
        var p = Position;
        return new[] { x0, x0 + w }.SelectMany(x => new[] { y0, y0 + h }.Select(y => new Point3D(p.X + x * c - y * s, p.Y + x * s + y * c, p.Z)));
    }
}

public class DxfText : DxfTextBase
{
    internal int HAlign, VAlign;

    public DxfText(string text, Point3D position, double height)
        : base(text, position, height)
    {
    }

    internal override IEnumerable<Point3D> Points()
    {
        double w = Text.Length * Height * 0.7;
        return Box(w, Height, -w * HAlign / 2, VAlign < 2 ? 0 : -Height * (VAlign - 1) / 2);
    }

    internal override void Write(DxfWriter w)
    {
        w.Head("TEXT", this, "AcDbText");
        w.Pt(10, Position);
        w.Gs(40, Height, 1, Text, 50, Rotation * 180 / System.Math.PI, 7, TextStyle == null ? "Standard" : TextStyle.Name, 72, HAlign);
        w.Pt(11, Position);
        w.Gs(100, "AcDbText", 73, VAlign);
    }
}

public class DxfMText : DxfTextBase
{
    internal int Attachment = 1;

    public DxfMText(string text, Point3D position, double height)
        : base(text, position, height)
    {
    }

    internal override IEnumerable<Point3D> Points()
    {
        var lines = Text.Split('\n');
        double w = lines.Max(l => l.Length) * Height * 0.7, h = lines.Length * Height * 1.67;
        return Box(w, h, -w * ((Attachment - 1) % 3) / 2, h * ((Attachment - 1) / 3) / 2 - h);
    }

    internal override void Write(DxfWriter w)
    {
        w.Head("MTEXT", this, "AcDbMText");
        w.Pt(10, Position);
        w.Gs(40, Height, 71, Attachment, 72, 1);
        var t = Text.Replace("\r", "").Replace("\n", "\\P");
        for (; t.Length > 250; t = t.Substring(250))
        {
            w.G(3, t.Substring(0, 250));
        }
        w.Gs(1, t, 7, TextStyle == null ? "Standard" : TextStyle.Name);
        w.Pt(11, P3(System.Math.Cos(Rotation), System.Math.Sin(Rotation)));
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
        var t = m * Transformation4D.Translation(InsertionPoint - Point3D.Zero) * Transformation4D.RotateZ(Rotation) * Transformation4D.Scaling(ScaleFactor);
        foreach (var e in Block == null ? new List<DxfEntity>() : Block.Entities)
        {
            e.AddBounds(b, t);
        }
    }

    internal override void Write(DxfWriter w)
    {
        if (Block != null)
        {
            w.Head("INSERT", this, "AcDbBlockReference");
            w.G(2, Block.Name);
            w.Pt(10, InsertionPoint);
            w.Gs(41, ScaleFactor.X, 42, ScaleFactor.Y, 43, ScaleFactor.Z, 50, Rotation * 180 / System.Math.PI);
        }
    }
}

public abstract class DxfPolylineBase : DxfEntity
{
    public bool Closed { get; set; }
    internal abstract List<Point3D> Pts { get; }
    internal virtual List<double> Bulges => Pts.Select(p => 0.0).ToList();
    internal abstract void Set(int i, Point3D p, double bulge);

    internal override void Transform(Matrix4D m)
    {
        var b = Bulges;
        var pts = Pts;
        for (int i = 0; i < pts.Count; i++)
        {
            Set(i, m.Transform(pts[i]), m.Mirrors ? -b[i] : b[i]);
        }
    }

    internal override IEnumerable<Point3D> Points() => ArcPoints(Pts, Bulges, Closed);
}

public class DxfLwPolyline : DxfPolylineBase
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
    internal override List<Point3D> Pts => Vertices.Select(v => P3(v.Position.X, v.Position.Y)).ToList();
    internal override List<double> Bulges => Vertices.Select(v => v.Bulge).ToList();

    internal override void Set(int i, Point3D p, double bulge)
    {
        Vertices[i] = new Vertex(new Point2D(p.X, p.Y), bulge);
    }

    internal override void CopyDeep(CloneContext context)
    {
        Vertices = Vertices.Copy();
    }

    internal override void Write(DxfWriter w)
    {
        w.Head("LWPOLYLINE", this, "AcDbPolyline");
        w.Gs(90, Vertices.Count, 70, Closed ? 1 : 0);
        foreach (var v in Vertices)
        {
            w.Gs(10, v.Position.X, 20, v.Position.Y, 42, v.Bulge);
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

public class DxfPolyline2D : DxfPolylineBase
{
    public DxfList<DxfVertex2D> Vertices { get; private set; } = new DxfList<DxfVertex2D>();
    internal override List<Point3D> Pts => Vertices.Select(v => P3(v.X, v.Y)).ToList();
    internal override List<double> Bulges => Vertices.Select(v => v.Bulge).ToList();

    internal override void Set(int i, Point3D p, double bulge)
    {
        Vertices[i] = new DxfVertex2D(p.X, p.Y) { Bulge = bulge };
    }

    internal override void CopyDeep(CloneContext context)
    {
        Vertices = Vertices.Copy();
    }

    internal override void Write(DxfWriter w)
    {
        w.Polyline(this, false, Pts, Bulges);
    }
}

public class DxfPolyline3D : DxfPolylineBase
{
    public DxfList<DxfVertex3D> Vertices { get; private set; } = new DxfList<DxfVertex3D>();
    internal override List<Point3D> Pts => Vertices.Select(v => v.P).ToList();

    internal override void Set(int i, Point3D p, double bulge)
    {
        Vertices[i] = new DxfVertex3D { P = p };
    }

    internal override void CopyDeep(CloneContext context)
    {
        Vertices = Vertices.Copy();
    }

    internal override void Write(DxfWriter w)
    {
        w.Polyline(this, true, Pts, Bulges);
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

    private IEnumerable<BoundaryPath> Paths => BoundaryPaths.Where(p => p.PolylineData != null);

    internal override void CopyDeep(CloneContext context)
    {
        BoundaryPaths = Paths.Select(p => new BoundaryPath(p.Type)
        {
            PolylineData = new BoundaryPath.Polyline(p.PolylineData.Closed, p.PolylineData.Vertices.ToArray())
        }).ToList();
    }

    internal override void Transform(Matrix4D m)
    {
        foreach (var pl in Paths.Select(p => p.PolylineData))
        {
            pl.Vertices = pl.Vertices.Select(v => m.Transform(P3(v.X, v.Y)))
                .Zip(pl.Vertices, (p, v) => new BoundaryPath.Polyline.Vertex(p.X, p.Y, m.Mirrors ? -v.Bulge : v.Bulge)).ToArray();
        }
    }

    internal override IEnumerable<Point3D> Points() => Paths.Select(p => p.PolylineData)
        .SelectMany(pl => ArcPoints(pl.Vertices.Select(v => P3(v.X, v.Y)).ToList(), pl.Vertices.Select(v => v.Bulge).ToList(), pl.Closed));

    internal override void Write(DxfWriter w)
    {
        w.Head("HATCH", this, "AcDbHatch");
        w.Pt(10, Point3D.Zero);
        w.Pt(210, new Point3D(0, 0, 1));
        w.Gs(2, "SOLID", 70, 1, 71, 0, 91, Paths.Count());
        foreach (var p in Paths)
        {
            var pl = p.PolylineData;
            w.Gs(92, (int)(p.Type | BoundaryPathType.Polyline), 72, 1, 73, pl.Closed ? 1 : 0, 93, pl.Vertices.Length);
            foreach (var v in pl.Vertices)
            {
                w.Gs(10, v.X, 20, v.Y, 42, v.Bulge);
            }
            w.G(97, 0);
        }
        w.Gs(75, 0, 76, 1, 98, 0);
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

    internal override IEnumerable<Point3D> Points() => new[] { InsertionPoint };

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

    internal override IEnumerable<Point3D> Points() => new[] { -0.5, 0.5 }.Select(f => new Point3D(Center.X + Size.X * f, Center.Y + Size.Y * f, Center.Z));

    internal override void Write(DxfWriter w)
    {
        w.Head("VIEWPORT", this, "AcDbViewport");
        w.Pt(10, Center);
        w.Gs(40, Size.X, 41, Size.Y, 68, ++w.ViewportId, 69, w.ViewportId, 12, ViewCenter.X, 22, ViewCenter.Y,
            13, 0.0, 23, 0.0, 14, 10.0, 24, 10.0, 15, 10.0, 25, 10.0);
        w.Pt(16, new Point3D(0, 0, 1));
        w.Pt(17, Target);
        w.Gs(42, 50.0, 43, 0.0, 44, 0.0, 45, ViewHeight, 50, 0.0, 51, 0.0, 72, 1000, 90, 32864, 1, "",
            281, 0, 71, 1, 74, 0);
        w.Pt(110, Point3D.Zero);
        w.Pt(111, new Point3D(1, 0, 0));
        w.Pt(112, new Point3D(0, 1, 0));
        w.Gs(79, 0, 146, 0.0);
    }
}
