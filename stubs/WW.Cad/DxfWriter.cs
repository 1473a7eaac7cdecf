// Stand-in for WW.Cad (WW.Cad.IO.DxfWriter): writes a model as an ASCII DXF file (AutoCAD 2000, AC1015); only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.IO;

public class DxfWriter
{
    private static readonly CultureInfo CI = CultureInfo.InvariantCulture;
    private TextWriter o;
    private int next = 0x20;
    private string owner;
    private bool paper;
    internal int ViewportId;

    private class Container
    {
        public string Name, Br, Blk, End, Lay;
        public List<DxfEntity> Entities;
        public DxfLayout Layout;
        public bool IsModel;
    }

    public static void Write(string filename, DxfModel model, bool binary)
    {
        var w = new DxfWriter { o = new StringWriter(CI) };
        var bounds = Bounds(model.Entities);
        w.Body(model);
        string body = w.o.ToString();
        using (var file = new StreamWriter(filename, false, Encoding.ASCII))
        {
            w.o = file;
            w.Gs(0, "SECTION", 2, "HEADER", 9, "$ACADVER", 1, "AC1015", 9, "$DWGCODEPAGE", 3, "ANSI_1252",
                9, "$HANDSEED", 5, w.next.ToString("X"), 9, "$INSUNITS", 70, 4, 9, "$MEASUREMENT", 70, 1,
                9, "$EXTMIN");
            w.Pt(10, bounds.Min);
            w.G(9, "$EXTMAX");
            w.Pt(10, bounds.Max);
            w.G(0, "ENDSEC");
            file.Write(body);
        }
    }

    private static Bounds3D Bounds(IEnumerable<DxfEntity> entities)
    {
        var b = new Bounds3D();
        foreach (var e in entities)
        {
            e.AddBounds(b, Matrix4D.Identity);
        }
        return b;
    }

    private string H() => (next++).ToString("X");

    internal void G(int code, object value)
    {
        o.Write(code.ToString(CI).PadLeft(3));
        o.Write("\r\n");
        string s = value is double ? ((double)value).ToString("0.0##############", CI) : Convert.ToString(value, CI);
        foreach (char c in s)
        {
            o.Write(c > 126 ? "\\U+" + ((int)c).ToString("X4") : c.ToString());
        }
        o.Write("\r\n");
    }

    internal void Pt(int code, Point3D p)
    {
        Gs(code, p.X, code + 10, p.Y, code + 20, p.Z);
    }

    internal void Pt2(int code, double x, double y)
    {
        Gs(code, x, code + 10, y);
    }

    internal void Gs(params object[] pairs)
    {
        for (int i = 0; i < pairs.Length; i += 2)
        {
            G((int)pairs[i], pairs[i + 1]);
        }
    }

    internal string Head(string type, DxfEntity e, string subclass)
    {
        string h = H();
        Gs(0, type, 5, h, 330, owner, 100, "AcDbEntity");
        if (paper)
        {
            G(67, 1);
        }
        G(8, e.Layer == null ? "0" : e.Layer.Name);
        if (e.Color.Index != 0)
        {
            G(62, (int)e.Color.Index);
        }
        if (subclass != null)
        {
            G(100, subclass);
        }
        return h;
    }

    internal void Polyline(DxfPolylineBase e, bool is3D, List<Point3D> points, List<double> bulges)
    {
        string h = Head("POLYLINE", e, is3D ? "AcDb3dPolyline" : "AcDb2dPolyline");
        G(66, 1);
        Pt(10, Point3D.Zero);
        G(70, (e.Closed ? 1 : 0) | (is3D ? 8 : 0));
        string saved = owner;
        owner = h;
        for (int i = 0; i < points.Count; i++)
        {
            Head("VERTEX", e, "AcDbVertex");
            G(100, is3D ? "AcDb3dPolylineVertex" : "AcDb2dVertex");
            Pt(10, points[i]);
            Gs(42, bulges[i], 70, is3D ? 32 : 0);
        }
        Head("SEQEND", e, null);
        owner = saved;
    }

    private void Table(string name, int count, Action<string> body)
    {
        string t = H();
        Gs(0, "TABLE", 2, name, 5, t, 330, "0", 100, "AcDbSymbolTable", 70, count);
        if (name == "DIMSTYLE")
        {
            G(100, "AcDbDimStyleTable");
        }
        if (body != null)
        {
            body(t);
        }
        G(0, "ENDTAB");
    }

    private void Entry(string type, string table, string subclass, string name, string handle = null)
    {
        Gs(0, type, type == "DIMSTYLE" ? 105 : 5, handle ?? H(), 330, table, 100, "AcDbSymbolTableRecord",
            100, subclass, 2, name);
        if (type != "BLOCK_RECORD")
        {
            G(70, 0);
        }
    }

    private void Entities(Container c)
    {
        owner = c.Br;
        paper = c.Layout != null;
        ViewportId = 0;
        foreach (var e in c.Entities)
        {
            foreach (var p in e.Parts() ?? new[] { e })
            {
                if (p != e)
                {
                    p.Layer = p.Layer ?? e.Layer;
                    p.Color = p.Color.Index == 0 ? e.Color : p.Color;
                }
                p.Write(this);
            }
        }
    }

    private void Body(DxfModel m)
    {
        var cs = new List<Container> { new Container { Name = "*Model_Space", Entities = m.Entities, IsModel = true } };
        foreach (var l in m.Layouts)
        {
            int n = cs.Count - 2;
            cs.Add(new Container { Name = "*Paper_Space" + (n < 0 ? "" : n.ToString(CI)),
                Entities = l.Viewports.Cast<DxfEntity>().Concat(l.Entities).ToList(), Layout = l });
        }
        var blocks = new HashSet<DxfBlock>();
        Func<DxfBlock, Container> block = b => new Container { Name = b.Name, Entities = b.Entities };
        cs.AddRange(m.Blocks.Where(blocks.Add).Select(block));
        var layers = new List<string> { "0" };
        var styles = m.TextStyles.ToList();
        for (int i = 0; i < cs.Count; i++)
        {
            foreach (var e in cs[i].Entities.SelectMany(x => new[] { x }.Concat(x.Parts() ?? new DxfEntity[0])))
            {
                string ln = e.Layer == null ? "0" : e.Layer.Name;
                if (!layers.Contains(ln, StringComparer.OrdinalIgnoreCase))
                {
                    layers.Add(ln);
                }
                if (e.Style != null && !styles.Any(s => string.Equals(s.Name, e.Style.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    styles.Add(e.Style);
                }
                var ins = e as DxfInsert;
                if (ins != null && ins.Block != null && blocks.Add(ins.Block))
                {
                    cs.Add(block(ins.Block));
                }
            }
        }
        var firstPaper = cs[1];
        string root = H(), groups = H(), layouts = H();
        foreach (var c in cs)
        {
            c.Br = H();
            c.Blk = H();
            c.End = H();
            c.Lay = c.IsModel || c.Layout != null ? H() : null;
        }

        Gs(0, "SECTION", 2, "CLASSES", 0, "ENDSEC", 0, "SECTION", 2, "TABLES");
        Table("VPORT", 0, null);
        Table("LTYPE", 3, t =>
        {
            foreach (var n in new[] { "ByBlock", "ByLayer", "Continuous" })
            {
                Entry("LTYPE", t, "AcDbLinetypeTableRecord", n);
                Gs(3, n == "Continuous" ? "Solid line" : "", 72, 65, 73, 0, 40, 0.0);
            }
        });
        Table("LAYER", layers.Count, t =>
        {
            foreach (var n in layers)
            {
                Entry("LAYER", t, "AcDbLayerTableRecord", n);
                Gs(62, 7, 6, "Continuous");
            }
        });
        Table("STYLE", styles.Count, t =>
        {
            foreach (var s in styles)
            {
                Entry("STYLE", t, "AcDbTextStyleTableRecord", s.Name);
                Gs(40, s.FixedHeight, 41, 1.0, 50, 0.0, 71, 0, 42, 2.5, 3, s.FontFilename ?? "txt", 4, "");
            }
        });
        Table("VIEW", 0, null);
        Table("UCS", 0, null);
        Table("APPID", 1, t => Entry("APPID", t, "AcDbRegAppTableRecord", "ACAD"));
        Table("DIMSTYLE", 1, t => Entry("DIMSTYLE", t, "AcDbDimStyleTableRecord", "Standard"));
        Table("BLOCK_RECORD", cs.Count, t =>
        {
            foreach (var c in cs)
            {
                Entry("BLOCK_RECORD", t, "AcDbBlockTableRecord", c.Name, c.Br);
                if (c.Lay != null)
                {
                    G(340, c.Lay);
                }
            }
        });
        G(0, "ENDSEC");

        Gs(0, "SECTION", 2, "BLOCKS");
        foreach (var c in cs)
        {
            paper = c.Layout != null;
            Gs(0, "BLOCK", 5, c.Blk, 330, c.Br, 100, "AcDbEntity");
            if (paper)
            {
                G(67, 1);
            }
            Gs(8, "0", 100, "AcDbBlockBegin", 2, c.Name, 70, 0);
            Pt(10, Point3D.Zero);
            Gs(3, c.Name, 1, "");
            if (!c.IsModel && c != firstPaper)
            {
                Entities(c);
            }
            Gs(0, "ENDBLK", 5, c.End, 330, c.Br, 100, "AcDbEntity");
            if (paper)
            {
                G(67, 1);
            }
            Gs(8, "0", 100, "AcDbBlockEnd");
        }
        G(0, "ENDSEC");

        Gs(0, "SECTION", 2, "ENTITIES");
        Entities(cs[0]);
        Entities(firstPaper);
        G(0, "ENDSEC");

        Gs(0, "SECTION", 2, "OBJECTS", 0, "DICTIONARY", 5, root, 330, "0", 100, "AcDbDictionary", 281, 1,
            3, "ACAD_GROUP", 350, groups, 3, "ACAD_LAYOUT", 350, layouts, 0, "DICTIONARY", 5, groups,
            330, root, 100, "AcDbDictionary", 281, 1, 0, "DICTIONARY", 5, layouts, 330, root,
            100, "AcDbDictionary", 281, 1);
        var ls = cs.Where(c => c.Lay != null).ToList();
        foreach (var c in ls)
        {
            Gs(3, c.IsModel ? "Model" : c.Layout.Name, 350, c.Lay);
        }
        foreach (var c in ls)
        {
            var ps = c.IsModel ? new DxfPlotSettings() : c.Layout.PlotSettings;
            var b = Bounds(c.Entities);
            Gs(0, "LAYOUT", 5, c.Lay, 330, layouts, 100, "AcDbPlotSettings", 1, "", 2, "none_device",
                4, "", 6, "", 40, ps.UnprintableMarginLeft, 41, ps.UnprintableMarginBottom,
                42, ps.UnprintableMarginRight, 43, ps.UnprintableMarginTop, 44, ps.PlotPaperSize.X,
                45, ps.PlotPaperSize.Y, 46, ps.PaperImageOrigin.X, 47, ps.PaperImageOrigin.Y);
            foreach (var code in new[] { 48, 49, 140, 141 })
            {
                G(code, 0.0);
            }
            Gs(142, 1.0, 143, 1.0, 70, 688, 72, 1, 73, 0, 74, 5, 7, "", 75, 16, 147, 1.0, 148, 0.0,
                149, 0.0, 100, "AcDbLayout", 1, c.IsModel ? "Model" : c.Layout.Name, 70, 1,
                71, c.IsModel ? 0 : c.Layout.TabOrder);
            Pt2(10, b.Min.X, b.Min.Y);
            Pt2(11, b.Max.X, b.Max.Y);
            Pt(12, Point3D.Zero);
            Pt(14, b.Min);
            Pt(15, b.Max);
            G(146, 0.0);
            Pt(13, Point3D.Zero);
            Pt(16, new Point3D(1, 0, 0));
            Pt(17, new Point3D(0, 1, 0));
            Gs(76, 0, 330, c.Br);
        }
        Gs(0, "ENDSEC", 0, "EOF");
    }
}
