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

namespace WW.Cad.IO
{
    public class DxfReader
    {
        private readonly List<KeyValuePair<int, string>> p = new List<KeyValuePair<int, string>>();

        private string S(int code) => p.Where(x => x.Key == code).Select(x => x.Value).FirstOrDefault();
        private double D(int code, double def = 0) => S(code) == null ? def : double.Parse(S(code), CultureInfo.InvariantCulture);
        private int I(int code, int def = 0) => S(code) == null ? def : int.Parse(S(code), CultureInfo.InvariantCulture);
        private Point3D Pt(int code) => new Point3D(D(code), D(code + 10), D(code + 20));

        public static DxfModel Read(Stream stream)
        {
            var all = new List<KeyValuePair<int, string>>();
            using (var r = new StreamReader(stream))
            {
                for (string c = r.ReadLine(), v = r.ReadLine(); c != null && v != null; c = r.ReadLine(), v = r.ReadLine())
                {
                    v = Regex.Replace(v, @"\\U\+([0-9A-Fa-f]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                    all.Add(new KeyValuePair<int, string>(int.Parse(c.Trim(), CultureInfo.InvariantCulture), c.Trim() == "0" ? v.Trim() : v));
                }
            }
            var model = new DxfModel();
            var layout = model.Layouts.First();
            var blocks = new Dictionary<string, DxfBlock>(StringComparer.OrdinalIgnoreCase);
            var layers = new Dictionary<string, DxfLayer>(StringComparer.OrdinalIgnoreCase);
            var inserts = new List<KeyValuePair<DxfInsert, string>>();
            string section = null;
            List<DxfEntity> target = null;
            DxfEntity poly = null;
            for (int i = 0; i < all.Count;)
            {
                string type = all[i++].Value;
                var rd = new DxfReader();
                while (i < all.Count && all[i].Key != 0)
                {
                    rd.p.Add(all[i++]);
                }
                string name = rd.S(2) ?? "";
                if (type == "SECTION")
                {
                    section = name;
                }
                else if (type == "BLOCK")
                {
                    if (name.StartsWith("*Model_Space", StringComparison.OrdinalIgnoreCase))
                    {
                        target = model.Entities;
                    }
                    else if (name.StartsWith("*Paper_Space", StringComparison.OrdinalIgnoreCase))
                    {
                        target = layout.Entities;
                    }
                    else
                    {
                        var b = blocks[name] = new DxfBlock(name);
                        model.Blocks.Add(b);
                        target = b.Entities;
                    }
                }
                else if (type == "ENDBLK")
                {
                    target = null;
                }
                else if (type == "STYLE" && section == "TABLES")
                {
                    if (!model.TextStyles.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
                    {
                        model.TextStyles.Add(new DxfTextStyle(name, rd.S(3)) { FixedHeight = rd.D(40) });
                    }
                }
                else if (type == "VERTEX" && poly != null)
                {
                    var p3 = poly as DxfPolyline3D;
                    if (p3 != null)
                    {
                        p3.Vertices.Add(new DxfVertex3D(rd.D(10), rd.D(20), rd.D(30)));
                    }
                    else
                    {
                        ((DxfPolyline2D)poly).Vertices.Add(new DxfVertex2D(rd.D(10), rd.D(20)) { Bulge = rd.D(42) });
                    }
                }
                else if (type == "SEQEND")
                {
                    poly = null;
                }
                else if (section == "ENTITIES" || (section == "BLOCKS" && target != null))
                {
                    var e = rd.Entity(type, model, inserts);
                    if (e == null)
                    {
                        continue;
                    }
                    string ln = rd.S(8);
                    if (ln != null && ln != "0" && !layers.ContainsKey(ln))
                    {
                        layers[ln] = new DxfLayer(ln);
                    }
                    e.Layer = ln == null || ln == "0" ? null : layers[ln];
                    int color = rd.I(62);
                    e.Color = new EntityColor((short)(color == 256 ? 0 : color));
                    var list = section == "BLOCKS" ? target : rd.I(67) == 1 ? layout.Entities : model.Entities;
                    if (e is DxfViewport)
                    {
                        layout.Viewports.Add((DxfViewport)e);
                    }
                    else
                    {
                        list.Add(e);
                    }
                    poly = type == "POLYLINE" ? e : null;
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
                    if (t.HAlign != 0 || t.VAlign != 0)
                    {
                        t.Position = Pt(11);
                    }
                    return t;
                case "MTEXT":
                    string text = string.Concat(p.Where(x => x.Key == 3).Select(x => x.Value)) + S(1);
                    return new DxfMText(text.Replace("\\P", "\n"), Pt(10), D(40))
                    {
                        Attachment = I(71, 1),
                        TextStyle = style,
                        Rotation = S(11) != null ? System.Math.Atan2(D(21), D(11)) : D(50) * deg
                    };
                case "INSERT":
                    var ins = new DxfInsert(null, Pt(10)) { ScaleFactor = new Vector3D(D(41, 1), D(42, 1), D(43, 1)), Rotation = D(50) * deg };
                    inserts.Add(new KeyValuePair<DxfInsert, string>(ins, S(2)));
                    return ins;
                case "LWPOLYLINE":
                    var pl = new DxfLwPolyline { Closed = (I(70) & 1) != 0 };
                    foreach (var x in p)
                    {
                        double v = x.Key == 10 || x.Key == 20 || x.Key == 42 ? double.Parse(x.Value, CultureInfo.InvariantCulture) : 0;
                        int n = pl.Vertices.Count - 1;
                        if (x.Key == 10)
                        {
                            pl.Vertices.Add(new DxfLwPolyline.Vertex(v, 0));
                        }
                        else if (x.Key == 20 && n >= 0)
                        {
                            pl.Vertices[n] = new DxfLwPolyline.Vertex(new Point2D(pl.Vertices[n].Position.X, v), pl.Vertices[n].Bulge);
                        }
                        else if (x.Key == 42 && n >= 0)
                        {
                            pl.Vertices[n] = new DxfLwPolyline.Vertex(pl.Vertices[n].Position, v);
                        }
                    }
                    return pl;
                case "POLYLINE":
                    if ((I(70) & 8) != 0)
                    {
                        return new DxfPolyline3D { Closed = (I(70) & 1) != 0 };
                    }
                    return new DxfPolyline2D { Closed = (I(70) & 1) != 0 };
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

        private DxfHatch Hatch()
        {
            var h = new DxfHatch();
            DxfHatch.BoundaryPath path = null;
            List<DxfHatch.BoundaryPath.Polyline.Vertex> vs = null;
            bool started = false, closed = false;
            Action finish = () =>
            {
                if (path != null && vs != null)
                {
                    path.PolylineData = new DxfHatch.BoundaryPath.Polyline(closed, vs.ToArray());
                    h.BoundaryPaths.Add(path);
                }
                path = null;
                vs = null;
            };
            foreach (var x in p)
            {
                double v;
                double.TryParse(x.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
                int last = vs == null ? -1 : vs.Count - 1;
                switch (x.Key)
                {
                    case 91:
                        started = true;
                        break;
                    case 92:
                        finish();
                        if (started && ((int)v & 2) != 0)
                        {
                            path = new DxfHatch.BoundaryPath((BoundaryPathType)(int)v);
                        }
                        break;
                    case 73:
                        closed = path != null && vs == null ? v != 0 : closed;
                        break;
                    case 93:
                        vs = path != null ? new List<DxfHatch.BoundaryPath.Polyline.Vertex>() : null;
                        break;
                    case 10:
                        if (vs != null)
                        {
                            vs.Add(new DxfHatch.BoundaryPath.Polyline.Vertex(v, 0));
                        }
                        break;
                    case 20:
                    case 42:
                        if (last >= 0)
                        {
                            var o = vs[last];
                            vs[last] = new DxfHatch.BoundaryPath.Polyline.Vertex(o.X, x.Key == 20 ? v : o.Y, x.Key == 42 ? v : o.Bulge);
                        }
                        break;
                    case 97:
                    case 75:
                        finish();
                        started &= x.Key == 97;
                        break;
                }
            }
            finish();
            return h;
        }
    }
}
