// Stand-in for WW.Cad (WW.Math): points, vectors, bounds and 4x4 matrices; only the members VelroRa calls.
namespace WW.Math;

public struct Point2D
{
    public double X;
    public double Y;
    public static readonly Point2D Zero = new Point2D(0, 0);

    public Point2D(double x, double y)
    {
        X = x;
        Y = y;
    }
}

public struct Point3D
{
    public double X;
    public double Y;
    public double Z;
    public static readonly Point3D Zero = new Point3D(0, 0, 0);

    public Point3D(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public static Point3D operator +(Point3D p, Vector3D v) => new Point3D(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
    public static Vector3D operator -(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
}

public struct Vector3D
{
    public double X;
    public double Y;
    public double Z;

    public Vector3D(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public double Length => System.Math.Sqrt(X * X + Y * Y + Z * Z);
    public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static Vector3D operator *(Vector3D v, double f) => new Vector3D(v.X * f, v.Y * f, v.Z * f);
    public static double Dot(Vector3D a, Vector3D b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
}

public struct Size2D
{
    public double X;
    public double Y;
    public static readonly Size2D Zero = new Size2D(0, 0);

    public Size2D(double x, double y)
    {
        X = x;
        Y = y;
    }
}

public class Bounds3D
{
    public bool Initialized { get; private set; }
    public Point3D Min { get; private set; }
    public Point3D Max { get; private set; }
    public Point3D Center => new Point3D((Min.X + Max.X) / 2, (Min.Y + Max.Y) / 2, (Min.Z + Max.Z) / 2);

    public void Update(Point3D p)
    {
        if (!Initialized)
        {
            Min = Max = p;
            Initialized = true;
            return;
        }
        Min = new Point3D(System.Math.Min(Min.X, p.X), System.Math.Min(Min.Y, p.Y), System.Math.Min(Min.Z, p.Z));
        Max = new Point3D(System.Math.Max(Max.X, p.X), System.Math.Max(Max.Y, p.Y), System.Math.Max(Max.Z, p.Z));
    }
}

public class Matrix4D
{
    internal readonly double[,] M = new double[4, 4];

    public static Matrix4D Identity
    {
        get
        {
            var m = new Matrix4D();
            for (int i = 0; i < 4; i++)
            {
                m.M[i, i] = 1;
            }
            return m;
        }
    }

    public static Matrix4D operator *(Matrix4D a, Matrix4D b)
    {
        var r = new Matrix4D();
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                {
                    r.M[i, j] += a.M[i, k] * b.M[k, j];
                }
            }
        }
        return r;
    }

    public Point3D Transform(Point3D p)
    {
        return new Point3D(
            M[0, 0] * p.X + M[0, 1] * p.Y + M[0, 2] * p.Z + M[0, 3],
            M[1, 0] * p.X + M[1, 1] * p.Y + M[1, 2] * p.Z + M[1, 3],
            M[2, 0] * p.X + M[2, 1] * p.Y + M[2, 2] * p.Z + M[2, 3]);
    }

    public Vector3D Transform(Vector3D v)
    {
        return new Vector3D(
            M[0, 0] * v.X + M[0, 1] * v.Y + M[0, 2] * v.Z,
            M[1, 0] * v.X + M[1, 1] * v.Y + M[1, 2] * v.Z,
            M[2, 0] * v.X + M[2, 1] * v.Y + M[2, 2] * v.Z);
    }

    internal double Scale => Transform(new Vector3D(1, 0, 0)).Length;
    internal double Angle => System.Math.Atan2(M[1, 0], M[0, 0]);
    internal bool Mirrors => M[0, 0] * M[1, 1] - M[0, 1] * M[1, 0] < 0;
}

public static class Transformation4D
{
    public static Matrix4D Translation(Vector3D v)
    {
        var m = Matrix4D.Identity;
        m.M[0, 3] = v.X;
        m.M[1, 3] = v.Y;
        m.M[2, 3] = v.Z;
        return m;
    }

    public static Matrix4D RotateZ(double angle)
    {
        var m = Matrix4D.Identity;
        m.M[0, 0] = m.M[1, 1] = System.Math.Cos(angle);
        m.M[1, 0] = System.Math.Sin(angle);
        m.M[0, 1] = -m.M[1, 0];
        return m;
    }

    public static Matrix4D Scaling(Vector3D s)
    {
        var m = Matrix4D.Identity;
        m.M[0, 0] = s.X;
        m.M[1, 1] = s.Y;
        m.M[2, 2] = s.Z;
        return m;
    }
}
