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

namespace WW.Cad.IO
{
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
                w.G(0, "SECTION");
                w.G(2, "HEADER");
                w.G(9, "$ACADVER");
                w.G(1, "AC1015");
                w.G(9, "$DWGCODEPAGE");
                w.G(3, "ANSI_1252");
                w.G(9, "$HANDSEED");
                w.G(5, w.next.ToString("X"));
                w.G(9, "$INSUNITS");
                w.G(70, 4);
                w.G(9, "$MEASUREMENT");
                w.G(70, 1);
                w.G(9, "$EXTMIN");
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

        private static IEnumerable<DxfEntity> Flat(IEnumerable<DxfEntity> entities)
        {
            foreach (var e in entities)
            {
                yield return e;
                foreach (var p in e.Parts() ?? new DxfEntity[0])
                {
                    yield return p;
                }
            }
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
            G(code, p.X);
            G(code + 10, p.Y);
            G(code + 20, p.Z);
        }

        internal void Pt2(int code, double x, double y)
        {
            G(code, x);
            G(code + 10, y);
        }

        internal string Head(string type, DxfEntity e, string subclass)
        {
            string h = H();
            G(0, type);
            G(5, h);
            G(330, owner);
            G(100, "AcDbEntity");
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

        internal void Polyline(DxfEntity e, bool is3D, bool closed, List<Point3D> points, List<double> bulges)
        {
            string h = Head("POLYLINE", e, is3D ? "AcDb3dPolyline" : "AcDb2dPolyline");
            G(66, 1);
            Pt(10, Point3D.Zero);
            G(70, (closed ? 1 : 0) | (is3D ? 8 : 0));
            string saved = owner;
            owner = h;
            for (int i = 0; i < points.Count; i++)
            {
                Head("VERTEX", e, "AcDbVertex");
                G(100, is3D ? "AcDb3dPolylineVertex" : "AcDb2dVertex");
                Pt(10, points[i]);
                if (bulges != null && bulges[i] != 0)
                {
                    G(42, bulges[i]);
                }
                G(70, is3D ? 32 : 0);
            }
            Head("SEQEND", e, null);
            owner = saved;
        }

        private void Table(string name, int count, Action<string> body)
        {
            string t = H();
            G(0, "TABLE");
            G(2, name);
            G(5, t);
            G(330, "0");
            G(100, "AcDbSymbolTable");
            G(70, count);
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
            G(0, type);
            G(type == "DIMSTYLE" ? 105 : 5, handle ?? H());
            G(330, table);
            G(100, "AcDbSymbolTableRecord");
            G(100, subclass);
            G(2, name);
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
                cs.Add(new Container { Name = "*Paper_Space" + (n < 0 ? "" : n.ToString(CI)), Entities = l.Viewports.Cast<DxfEntity>().Concat(l.Entities).ToList(), Layout = l });
            }
            var blocks = new HashSet<DxfBlock>();
            Func<DxfBlock, Container> block = b => new Container { Name = b.Name, Entities = b.Entities };
            cs.AddRange(m.Blocks.Where(blocks.Add).Select(block));
            var layers = new List<string> { "0" };
            var styles = m.TextStyles.ToList();
            for (int i = 0; i < cs.Count; i++)
            {
                foreach (var e in Flat(cs[i].Entities))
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

            G(0, "SECTION");
            G(2, "CLASSES");
            G(0, "ENDSEC");
            G(0, "SECTION");
            G(2, "TABLES");
            Table("VPORT", 0, null);
            Table("LTYPE", 3, t =>
            {
                foreach (var n in new[] { "ByBlock", "ByLayer", "Continuous" })
                {
                    Entry("LTYPE", t, "AcDbLinetypeTableRecord", n);
                    G(3, n == "Continuous" ? "Solid line" : "");
                    G(72, 65);
                    G(73, 0);
                    G(40, 0.0);
                }
            });
            Table("LAYER", layers.Count, t =>
            {
                foreach (var n in layers)
                {
                    Entry("LAYER", t, "AcDbLayerTableRecord", n);
                    G(62, 7);
                    G(6, "Continuous");
                }
            });
            Table("STYLE", styles.Count, t =>
            {
                foreach (var s in styles)
                {
                    Entry("STYLE", t, "AcDbTextStyleTableRecord", s.Name);
                    G(40, s.FixedHeight);
                    G(41, 1.0);
                    G(50, 0.0);
                    G(71, 0);
                    G(42, 2.5);
                    G(3, s.FontFilename ?? "txt");
                    G(4, "");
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

            G(0, "SECTION");
            G(2, "BLOCKS");
            foreach (var c in cs)
            {
                paper = c.Layout != null;
                G(0, "BLOCK");
                G(5, c.Blk);
                G(330, c.Br);
                G(100, "AcDbEntity");
                if (paper)
                {
                    G(67, 1);
                }
                G(8, "0");
                G(100, "AcDbBlockBegin");
                G(2, c.Name);
                G(70, 0);
                Pt(10, Point3D.Zero);
                G(3, c.Name);
                G(1, "");
                if (!c.IsModel && c != firstPaper)
                {
                    Entities(c);
                }
                G(0, "ENDBLK");
                G(5, c.End);
                G(330, c.Br);
                G(100, "AcDbEntity");
                if (paper)
                {
                    G(67, 1);
                }
                G(8, "0");
                G(100, "AcDbBlockEnd");
            }
            G(0, "ENDSEC");

            G(0, "SECTION");
            G(2, "ENTITIES");
            Entities(cs[0]);
            Entities(firstPaper);
            G(0, "ENDSEC");

            G(0, "SECTION");
            G(2, "OBJECTS");
            G(0, "DICTIONARY");
            G(5, root);
            G(330, "0");
            G(100, "AcDbDictionary");
            G(281, 1);
            G(3, "ACAD_GROUP");
            G(350, groups);
            G(3, "ACAD_LAYOUT");
            G(350, layouts);
            G(0, "DICTIONARY");
            G(5, groups);
            G(330, root);
            G(100, "AcDbDictionary");
            G(281, 1);
            G(0, "DICTIONARY");
            G(5, layouts);
            G(330, root);
            G(100, "AcDbDictionary");
            G(281, 1);
            var ls = cs.Where(c => c.Lay != null).ToList();
            foreach (var c in ls)
            {
                G(3, c.IsModel ? "Model" : c.Layout.Name);
                G(350, c.Lay);
            }
            foreach (var c in ls)
            {
                var ps = c.IsModel ? new DxfPlotSettings() : c.Layout.PlotSettings;
                var b = Bounds(c.Entities);
                G(0, "LAYOUT");
                G(5, c.Lay);
                G(330, layouts);
                G(100, "AcDbPlotSettings");
                G(1, "");
                G(2, "none_device");
                G(4, "");
                G(6, "");
                G(40, ps.UnprintableMarginLeft);
                G(41, ps.UnprintableMarginBottom);
                G(42, ps.UnprintableMarginRight);
                G(43, ps.UnprintableMarginTop);
                G(44, ps.PlotPaperSize.X);
                G(45, ps.PlotPaperSize.Y);
                G(46, ps.PaperImageOrigin.X);
                G(47, ps.PaperImageOrigin.Y);
                foreach (var code in new[] { 48, 49, 140, 141 })
                {
                    G(code, 0.0);
                }
                G(142, 1.0);
                G(143, 1.0);
                G(70, 688);
                G(72, 1);
                G(73, 0);
                G(74, 5);
                G(7, "");
                G(75, 16);
                G(147, 1.0);
                G(148, 0.0);
                G(149, 0.0);
                G(100, "AcDbLayout");
                G(1, c.IsModel ? "Model" : c.Layout.Name);
                G(70, 1);
                G(71, c.IsModel ? 0 : c.Layout.TabOrder);
                Pt2(10, b.Min.X, b.Min.Y);
                Pt2(11, b.Max.X, b.Max.Y);
                Pt(12, Point3D.Zero);
                Pt(14, b.Min);
                Pt(15, b.Max);
                G(146, 0.0);
                Pt(13, Point3D.Zero);
                Pt(16, new Point3D(1, 0, 0));
                Pt(17, new Point3D(0, 1, 0));
                G(76, 0);
                G(330, c.Br);
            }
            G(0, "ENDSEC");
            G(0, "EOF");
        }
    }
}
