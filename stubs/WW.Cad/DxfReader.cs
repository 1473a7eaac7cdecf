// Stand-in for WW.Cad (WW.Cad.IO.DxfReader): reads an ASCII DXF file (the entities DxfWriter writes) into a model; only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.IO;

public class DxfReader
{
    private readonly List<KeyValuePair<int, string>> p = new List<KeyValuePair<int, string>>();

    private static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    private string S(int code) => p.Where(x => x.Key == code).Select(x => x.Value).FirstOrDefault();
    private double D(int code, double def = 0) => S(code) == null ? def : Num(S(code));
    private int I(int code) => (int)D(code);
    private Point3D Pt(int code) => new Point3D(D(code), D(code + 10), D(code + 20));

    public static DxfModel Read(Stream stream)
    {
        var all = new List<KeyValuePair<int, string>>();
        using (var r = new StreamReader(stream))
        {
            for (string c = r.ReadLine(), v = r.ReadLine(); c != null && v != null; c = r.ReadLine(), v = r.ReadLine())
            {
                v = Regex.Replace(v, @"\\U\+([0-9A-Fa-f]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                int code;
                if (int.TryParse(c.Trim(), out code))
                {
                    all.Add(new KeyValuePair<int, string>(code, code == 0 ? v.Trim() : v));
                }
            }
        }
        var model = new DxfModel();
        var layout = model.Layouts.First();
        var blocks = new Dictionary<string, DxfBlock>(StringComparer.OrdinalIgnoreCase);
        var inserts = new List<KeyValuePair<DxfInsert, string>>();
        string section = null;
        List<DxfEntity> target = null;
        DxfPolylineBase poly = null;
        int layouts = 0;
        for (int i = 0; i < all.Count;)
        {
            string type = all[i++].Value;
            var rd = new DxfReader();
            for (; i < all.Count && all[i].Key != 0; i++)
            {
                rd.p.Add(all[i]);
            }
            string name = rd.S(2) ?? "", title = rd.p.Where(x => x.Key == 1).Select(x => x.Value).LastOrDefault();
            if (type == "SECTION")
            {
                section = name;
            }
            else if (type == "BLOCK")
            {
                string space = name.TrimStart('*', '$').ToUpperInvariant();
                target = space.StartsWith("MODEL_SPACE") ? model.Entities : space.StartsWith("PAPER_SPACE") ? layout.Entities : null;
                if (target == null)
                {
                    model.Blocks.Add(blocks[name] = new DxfBlock(name));
                    target = blocks[name].Entities;
                }
            }
            else if (type == "ENDBLK")
            {
                target = null;
            }
            else if (type == "STYLE" && !model.TextStyles.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                model.TextStyles.Add(new DxfTextStyle(name, rd.S(3)) { FixedHeight = rd.D(40) });
            }
            else if (type == "LAYOUT" && title != null && title != "Model" && layouts++ == 0)
            {
                layout.Name = title;
                layout.TabOrder = rd.I(71);
                var ps = layout.PlotSettings;
                ps.UnprintableMarginLeft = rd.D(40);
                ps.UnprintableMarginBottom = rd.D(41);
                ps.UnprintableMarginRight = rd.D(42);
                ps.UnprintableMarginTop = rd.D(43);
                ps.PlotPaperSize = new Size2D(rd.D(44), rd.D(45));
                ps.PaperImageOrigin = new Point2D(rd.D(46), rd.D(47));
            }
            else if (type == "VERTEX" && poly is DxfPolyline3D)
            {
                ((DxfPolyline3D)poly).Vertices.Add(new DxfVertex3D(rd.D(10), rd.D(20), rd.D(30)));
            }
            else if (type == "VERTEX" && poly is DxfPolyline2D)
            {
                ((DxfPolyline2D)poly).Vertices.Add(new DxfVertex2D(rd.D(10), rd.D(20)) { Bulge = rd.D(42) });
            }
            else if (section == "ENTITIES" || (section == "BLOCKS" && target != null))
            {
                var e = rd.Entity(type, model, inserts);
                poly = type == "POLYLINE" ? (DxfPolylineBase)e : type == "VERTEX" ? poly : null;
                if (e != null)
                {
                    string ln = rd.S(8);
                    e.Layer = ln == null || ln == "0" ? null : new DxfLayer(ln);
                    e.Color = new EntityColor((short)(rd.I(62) % 256));
                    if (e is DxfViewport)
                    {
                        layout.Viewports.Add((DxfViewport)e);
                    }
                    else
                    {
                        (section == "BLOCKS" ? target : rd.I(67) == 1 ? layout.Entities : model.Entities).Add(e);
                    }
                }
            }
        }
        foreach (var ins in inserts)
        {
            DxfBlock b;
            blocks.TryGetValue(ins.Value, out b);
            ins.Key.Block = b;
        }
        return model;
    }

    private DxfEntity Entity(string type, DxfModel model, List<KeyValuePair<DxfInsert, string>> inserts)
    {
        var style = model.TextStyles.FirstOrDefault(s => string.Equals(s.Name, S(7), StringComparison.OrdinalIgnoreCase));
        double deg = System.Math.PI / 180;
        switch (type)
        {
            case "LINE":
                return new DxfLine(Pt(10), Pt(11)) { Thickness = D(39) };
            case "CIRCLE":
                return new DxfCircle(Pt(10), D(40));
            case "TEXT":
                var t = new DxfText(S(1), Pt(10), D(40)) { Rotation = D(50) * deg, HAlign = I(72), VAlign = I(73), TextStyle = style };
                t.Position = t.HAlign != 0 || t.VAlign != 0 ? Pt(11) : t.Position;
                return t;
            case "MTEXT":
                string text = string.Concat(p.Where(x => x.Key == 3).Select(x => x.Value)) + S(1);
                return new DxfMText(text.Replace("\\P", "\n"), Pt(10), D(40))
                {
                    Attachment = (int)D(71, 1),
                    TextStyle = style,
                    Rotation = S(11) != null ? System.Math.Atan2(D(21), D(11)) : D(50) * deg
                };
            case "INSERT":
                var ins = new DxfInsert(null, Pt(10)) { ScaleFactor = new Vector3D(D(41, 1), D(42, 1), D(43, 1)), Rotation = D(50) * deg };
                inserts.Add(new KeyValuePair<DxfInsert, string>(ins, S(2)));
                return ins;
            case "LWPOLYLINE":
                var pl = new DxfLwPolyline { Closed = (I(70) & 1) != 0 };
                foreach (var v in Vertices(p))
                {
                    pl.Vertices.Add(new DxfLwPolyline.Vertex(new Point2D(v[0], v[1]), v[2]));
                }
                return pl;
            case "POLYLINE":
                return (I(70) & 8) != 0 ? new DxfPolyline3D { Closed = (I(70) & 1) != 0 } : (DxfPolylineBase)new DxfPolyline2D { Closed = (I(70) & 1) != 0 };
            case "HATCH":
                return Hatch();
            case "VIEWPORT":
                return new DxfViewport
                {
                    Center = Pt(10),
                    Size = new Size2D(D(40), D(41)),
                    ViewCenter = new Point2D(D(12), D(22)),
                    Target = Pt(17),
                    ViewHeight = D(45),
                    PaperSpace = true,
                    Visible = I(68) != 0
                };
        }
        return null;
    }

    private static List<double[]> Vertices(IEnumerable<KeyValuePair<int, string>> pairs)
    {
        var vs = new List<double[]>();
        foreach (var x in pairs.Where(x => vs.Count > 0 || x.Key == 10))
        {
            if (x.Key == 10)
            {
                vs.Add(new[] { Num(x.Value), 0, 0 });
            }
            else if (x.Key == 20 || x.Key == 42)
            {
                vs[vs.Count - 1][x.Key == 20 ? 1 : 2] = Num(x.Value);
            }
        }
        return vs;
    }

    private DxfHatch Hatch()
    {
        var h = new DxfHatch();
        int at = p.FindIndex(x => x.Key == 91);
        for (int i = p.FindIndex(at + 1, x => x.Key == 92); at >= 0 && i >= 0 && i < p.Count && p[i].Key == 92;)
        {
            int end = p.FindIndex(i, x => x.Key == 97 || x.Key == 75);
            end = end < 0 ? p.Count : end;
            var path = p.GetRange(i, end - i);
            if (((int)Num(path[0].Value) & 2) != 0)
            {
                bool closed = path.Any(x => x.Key == 73 && x.Value.Trim() != "0");
                var vs = Vertices(path.SkipWhile(x => x.Key != 93)).Select(v => new DxfHatch.BoundaryPath.Polyline.Vertex(v[0], v[1], v[2]));
                h.BoundaryPaths.Add(new DxfHatch.BoundaryPath((BoundaryPathType)(int)Num(path[0].Value))
                {
                    PolylineData = new DxfHatch.BoundaryPath.Polyline(closed, vs.ToArray())
                });
            }
            i = p.FindIndex(end, x => x.Key == 92 || x.Key == 75);
        }
        return h;
    }
}
