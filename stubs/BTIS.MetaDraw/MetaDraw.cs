// Stand-in for BTIS MetaDraw (the MetaDraw drawing control): a Windows Forms UserControl holding shapes with tags; only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nav = global::BTIS.MetaDraw.ObjMove;

namespace BTIS.MetaDraw
{
    public class MetaDraw : UserControl, ISupportInitialize
    {
        private class Obj
        {
            public int Handle;
            public int Serial;
            public ObjectTypes Type;
            public Obj Parent;
            public List<Obj> Children;
            public float X1, Y1, X2, Y2;
            public List<PointF> Points;
            public Dictionary<string, object> Tags;
            public bool Selected, FlipH, FlipV;
            public Color FillColor, LineColor, TextColor, BackColor;
            public FillStyle FillStyle;
            public LineStyle LineStyle;
            public BackStyle BackStyle;
            public float LineWidth, FontSize;
            public string Text;
            public TextHAlign HAlign;
            public TextVAlign VAlign;
            public System.Drawing.Image Picture;
            public PictureFlags PictureOptions;

            public Obj Copy()
            {
                return (Obj)MemberwiseClone();
            }
        }

        private const float Tolerance = 3f;
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        private readonly List<Obj> objects = new List<Obj>();
        private readonly Dictionary<int, Obj> byHandle = new Dictionary<int, Obj>();
        private readonly Obj def;
        private ObjHandle current = ObjHandle.World;
        private bool walked;
        private int nextHandle = 100;
        private int serial;
        private int newSince;
        private System.Drawing.Image pending;
        private List<Obj> walk = new List<Obj>();
        private int walkIndex = -1;
        private Func<Obj, bool> walkFilter;
        private bool redraw = true;
        private int version;
        private Bitmap exported;
        private int exportedVersion = -1;
        private int picLeft, picTop, picWidth, picHeight, origWidth, origHeight;
        private float picXSize, picYSize;
        private GridView gridShow;
        private Color picBorderColor = Color.Gray;
        private PictureType pictureType = PictureType.Ansi_C65_V22in;
        private MousePointer mousePointer;
        private Point downPoint;
        private Obj dragObj;
        private int resizeCorner = -1;
        private bool dragging;
        private List<KeyValuePair<Obj, RectangleF>> dragStart;

        public MetaDraw()
        {
            def = new Obj
            {
                FillColor = Color.White,
                LineColor = Color.Black,
                TextColor = Color.Black,
                BackColor = Color.White,
                FillStyle = FillStyle.Transparent,
                LineStyle = LineStyle.Solid,
                BackStyle = BackStyle.mdNormal,
                FontSize = 8.25f,
                Text = ""
            };
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            base.BackColor = SystemColors.AppWorkspace;
            AutoScroll = true;
            EditFlags = EditFlags.eSelect | EditFlags.eResize | EditFlags.eAdjust | EditFlags.eHighLite;
            ObjTags = new ObjTagsIndexer(this);
            Picture = new MetaDrawPicture(this);
        }

        public event ChangeEventHandler Change;

        public ObjTagsIndexer ObjTags { get; private set; }
        public MetaDrawPicture Picture { get; private set; }
        public EditMode EditMode { get; set; }
        public EditFlags EditFlags { get; set; }
        public EventMasks EventMask { get; set; }
        public ScaleUnits ScaleUnits { get; set; }
        public ScrollType ScrollMouse { get; set; }
        public bool WarningForUnsupportedOperatingSystem { get; set; }
        public bool GridAlign { get; set; }
        public GridStyle GridStyle { get; set; }

        public ExportFlags ExportOptions
        {
            get { return ExportFlags.mdExportScreen; }
            set { exportedVersion = -1; }
        }

        public PictureType PictureType
        {
            get { return pictureType; }
            set
            {
                pictureType = value;
                exportedVersion = -1;
                UpdateView();
            }
        }

        public ObjHandle Current
        {
            get { return current; }
            set { SetCurrent(value); }
        }

        public bool Redraw
        {
            get { return redraw; }
            set
            {
                redraw = value;
                if (value)
                {
                    UpdateView();
                    Invalidate();
                }
            }
        }

        public MousePointer MousePointer
        {
            get { return mousePointer; }
            set
            {
                mousePointer = value;
                Cursor = value == MousePointer.HourGlass ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        #region View

        public int OrigWidth
        {
            get { return origWidth; }
            set { origWidth = value; UpdateView(); }
        }

        public int OrigHeight
        {
            get { return origHeight; }
            set { origHeight = value; UpdateView(); }
        }

        public int PicLeft
        {
            get { return picLeft; }
            set { picLeft = value; Changed(); }
        }

        public int PicTop
        {
            get { return picTop; }
            set { picTop = value; Changed(); }
        }

        public int PicWidth
        {
            get { return picWidth; }
            set { picWidth = value; UpdateView(); }
        }

        public int PicHeight
        {
            get { return picHeight; }
            set { picHeight = value; UpdateView(); }
        }

        public float PicXSize
        {
            get { return picXSize > 0 ? picXSize : origWidth; }
            set { picXSize = value; UpdateView(); }
        }

        public float PicYSize
        {
            get { return picYSize > 0 ? picYSize : origHeight; }
            set { picYSize = value; UpdateView(); }
        }

        public float ZoomFactor
        {
            get { return origWidth > 0 ? ScaleX / ((float)origWidth / Math.Max(1, picWidth)) : 1f; }
        }

        public int ClientWidth
        {
            get { return ClientSize.Width - (VScroll ? SystemInformation.VerticalScrollBarWidth : 0); }
        }

        public int ClientHeight
        {
            get { return ClientSize.Height - (HScroll ? SystemInformation.HorizontalScrollBarHeight : 0); }
        }

        public GridView GridShow
        {
            get { return gridShow; }
            set { gridShow = value; Changed(); }
        }

        public int GridWidth { get; set; }
        public int GridHeight { get; set; }

        public Color PicBorderColor
        {
            get { return picBorderColor; }
            set { picBorderColor = value; Changed(); }
        }

        private float ScaleX
        {
            get { return pictureType == PictureType.Whole ? FitScale : ViewScale(PicXSize, picWidth); }
        }

        private float ScaleY
        {
            get { return pictureType == PictureType.Whole ? FitScale : ViewScale(PicYSize, picHeight); }
        }

        private float FitScale
        {
            get
            {
                if (picWidth <= 0 || picHeight <= 0)
                    return 1f;
                return Math.Max(0.0001f, Math.Min((ClientSize.Width - 2f) / picWidth, (ClientSize.Height - 2f) / picHeight));
            }
        }

        private static float ViewScale(float size, int logical)
        {
            if (logical <= 0)
                return 1f;
            return size > 0 ? size / logical : 1f;
        }

        private PointF Origin
        {
            get { return pictureType == PictureType.Whole ? PointF.Empty : new PointF(AutoScrollPosition.X, AutoScrollPosition.Y); }
        }

        public int ClientToLogicX(int x)
        {
            return (int)Math.Round(ToLogic(new PointF(x, 0)).X);
        }

        public int ClientToLogicY(int y)
        {
            return (int)Math.Round(ToLogic(new PointF(0, y)).Y);
        }

        private PointF ToLogic(PointF p)
        {
            var o = Origin;
            return new PointF(picLeft + (p.X - o.X) / ScaleX, picTop + (p.Y - o.Y) / ScaleY);
        }

        private void UpdateView()
        {
            var size = pictureType == PictureType.Whole || picWidth <= 0 || picHeight <= 0
                ? Size.Empty
                : new Size((int)Math.Ceiling(picWidth * ScaleX) + 2, (int)Math.Ceiling(picHeight * ScaleY) + 2);
            if (AutoScrollMinSize != size)
                AutoScrollMinSize = size;
            Changed();
        }

        private void Changed()
        {
            version++;
            if (redraw)
                Invalidate();
        }

        #endregion

        #region Objects and the current cursor

        private IEnumerable<Obj> Targets(ObjHandle h)
        {
            switch (h)
            {
                case ObjHandle.World:
                case ObjHandle.mdClientObjects:
                    return objects.ToList();
                case ObjHandle.Selected:
                    return objects.Where(o => o.Selected).ToList();
                case ObjHandle.New:
                    return objects.Where(o => o.Selected && o.Serial > newSince).ToList();
            }
            Obj obj;
            return byHandle.TryGetValue((int)h, out obj) ? new List<Obj> { obj } : new List<Obj>();
        }

        private IEnumerable<Obj> Targets()
        {
            return Targets(current);
        }

        private Obj CurrentObj
        {
            get
            {
                Obj o;
                return byHandle.TryGetValue((int)current, out o) ? o : null;
            }
        }

        private static IEnumerable<Obj> Leaves(Obj o)
        {
            return o.Children == null ? new[] { o } : o.Children.SelectMany(Leaves);
        }

        private static IEnumerable<Obj> Tree(Obj o)
        {
            return o.Children == null ? new[] { o } : new[] { o }.Concat(o.Children.SelectMany(Tree));
        }

        private List<Obj> Siblings(Obj o)
        {
            return o.Parent == null ? objects : o.Parent.Children;
        }

        private void Set(Action<Obj> set)
        {
            var t = CurrentObj;
            if (t == null)
                set(def);
            else
                foreach (var o in Leaves(t))
                {
                    set(o);
                    if (o.Type == ObjectTypes.Text)
                        Fit(o);
                }
            Changed();
        }

        private void SetColor(Color c, Func<Obj, Color> get, Action<Obj, Color> set, bool withBack)
        {
            var t = CurrentObj;
            if (t == null)
                set(def, c);
            else
            {
                var leaves = Leaves(t).ToList();
                var old = get(leaves[0]).ToArgb();
                foreach (var o in leaves)
                {
                    if (t.Children == null || get(o).ToArgb() == old)
                        set(o, c);
                    if (withBack && t.Children != null && o.Type == ObjectTypes.Text && o.BackColor.ToArgb() == old)
                        o.BackColor = c;
                }
            }
            Changed();
        }

        public void AddObject(ObjectTypes type, int left, int top, int right, int bottom)
        {
            var o = def.Copy();
            o.Type = type;
            o.X1 = left;
            o.Y1 = top;
            o.X2 = right;
            o.Y2 = bottom;
            o.Text = "";
            o.Tags = new Dictionary<string, object>();
            o.Points = new List<PointF>();
            o.Picture = type == ObjectTypes.mdPicture ? pending : null;
            Register(o);
            objects.Add(o);
            SetCurrent((ObjHandle)o.Handle);
            Changed();
        }

        private void Register(Obj o)
        {
            o.Handle = nextHandle++;
            o.Serial = ++serial;
            byHandle[o.Handle] = o;
        }

        public void RemoveObject(ObjHandle handle)
        {
            Obj o;
            if (!byHandle.TryGetValue((int)handle, out o))
                return;
            Siblings(o).Remove(o);
            foreach (var t in Tree(o))
                byHandle.Remove(t.Handle);
            if (o.Parent != null && o.Parent.Children.Count == 0)
                RemoveObject((ObjHandle)o.Parent.Handle);
            Changed();
        }

        public void Clear()
        {
            objects.Clear();
            byHandle.Clear();
            SetCurrent(ObjHandle.World);
            newSince = serial;
            walk = new List<Obj>();
            Changed();
        }

        public int get_ObjCount(ObjHandle handle)
        {
            Obj o;
            if (byHandle.TryGetValue((int)handle, out o))
                return o.Children == null ? 1 : o.Children.Count;
            return Targets(handle).Count();
        }

        public object get_ObjTags(string key)
        {
            var o = CurrentObj;
            object value;
            return o != null && o.Tags.TryGetValue(key, out value) ? value : null;
        }

        public void set_ObjTags(string key, object value)
        {
            foreach (var o in Targets())
                o.Tags[key] = value;
        }

        public void ObjMove(ObjMove move)
        {
            var o = CurrentObj;
            var sel = objects.Where(s => s.Selected).ToList();
            bool isObj = byHandle.ContainsKey((int)current);
            switch (move)
            {
                case Nav.mdFirstSelObj:
                    Go(sel.FirstOrDefault());
                    break;
                case Nav.mdNextSelObj:
                    Go(isObj ? sel.SkipWhile(s => s != o).Skip(1).FirstOrDefault() : sel.FirstOrDefault());
                    break;
                case Nav.mdLastObj:
                    Go(objects.LastOrDefault());
                    break;
                case Nav.mdBackObj:
                    Go(objects.FirstOrDefault());
                    break;
                case Nav.mdNextObj:
                    Go(isObj ? Siblings(o).SkipWhile(s => s != o).Skip(1).FirstOrDefault() : objects.FirstOrDefault());
                    break;
                case Nav.mdRightSide:
                    if (isObj && o.Children != null)
                        Go(o.Children.Last());
                    break;
                case Nav.SelectGroup:
                    if (!isObj)
                        o = objects.FirstOrDefault();
                    while (o != null && o.Parent != null)
                        o = o.Parent;
                    Go(o);
                    break;
                case Nav.NextSelChild:
                case Nav.PrevSelChild:
                    bool cont = walked && walkFilter == null && walkIndex >= 0 && walkIndex < walk.Count;
                    if (!cont)
                    {
                        walk = sel;
                        walkFilter = null;
                        walkIndex = move == Nav.NextSelChild ? 0 : sel.Count - 1;
                    }
                    else
                        walkIndex += move == Nav.NextSelChild ? 1 : -1;
                    Go(walkIndex >= 0 && walkIndex < walk.Count ? walk[walkIndex] : null, true);
                    break;
                case Nav.NextSearch:
                    Go(Search(walkIndex + 1), true);
                    break;
            }
        }

        private void Go(Obj o, bool walking = false)
        {
            SetCurrent(o == null ? ObjHandle.ROOT : (ObjHandle)o.Handle);
            walked = walking;
        }

        private void SetCurrent(ObjHandle h)
        {
            current = h;
            walked = false;
        }

        private Obj Search(int from)
        {
            for (walkIndex = Math.Max(0, from); walkIndex < walk.Count; walkIndex++)
            {
                var o = walk[walkIndex];
                if (byHandle.ContainsKey(o.Handle) && (walkFilter == null || walkFilter(o)))
                    return o;
            }
            return null;
        }

        public int FindObjectTags(string tag, object value, FindTagsFlags flags)
        {
            Func<Obj, bool> filter = o =>
            {
                object v;
                return o.Tags.TryGetValue(tag, out v) && Equals(v, value);
            };
            int from = walkIndex + 1;
            if ((flags & FindTagsFlags.eAnd) == 0 || walkFilter == null)
            {
                var scope = (flags & FindTagsFlags.eChildren) != 0 ? objects.Where(o => o.Selected) : objects;
                walk = scope.SelectMany(Tree).ToList();
                from = 0;
            }
            walkFilter = filter;
            var found = Search(from);
            if (found == null)
                return (int)ObjHandle.mdNoObject;
            SetCurrent((ObjHandle)found.Handle);
            return found.Handle;
        }

        #endregion

        #region Attributes of the current object

        public FillStyle FillStyle
        {
            get { return (CurrentObj ?? def).FillStyle; }
            set { Set(o => o.FillStyle = value); }
        }

        public Color FillColor
        {
            get { return (CurrentObj ?? def).FillColor; }
            set { SetColor(value, o => o.FillColor, (o, c) => o.FillColor = c, true); }
        }

        public LineStyle LineStyle
        {
            get { return (CurrentObj ?? def).LineStyle; }
            set { Set(o => o.LineStyle = value); }
        }

        public float LineWidth
        {
            get { return (CurrentObj ?? def).LineWidth; }
            set { Set(o => o.LineWidth = value); }
        }

        public Color LineColor
        {
            get { return (CurrentObj ?? def).LineColor; }
            set { SetColor(value, o => o.LineColor, (o, c) => o.LineColor = c, false); }
        }

        public float FontSize
        {
            get { return (CurrentObj ?? def).FontSize; }
            set { Set(o => o.FontSize = value); }
        }

        public Color TextColor
        {
            get { return (CurrentObj ?? def).TextColor; }
            set { Set(o => o.TextColor = value); }
        }

        public TextHAlign TextHAlign
        {
            get { return (CurrentObj ?? def).HAlign; }
            set { Set(o => o.HAlign = value); }
        }

        public TextVAlign TextVAlign
        {
            get { return (CurrentObj ?? def).VAlign; }
            set { Set(o => o.VAlign = value); }
        }

        public BackStyle BackStyle
        {
            get { return (CurrentObj ?? def).BackStyle; }
            set { Set(o => o.BackStyle = value); }
        }

        public new Color BackColor
        {
            get { return (CurrentObj ?? def).BackColor; }
            set { SetColor(value, o => o.BackColor, (o, c) => o.BackColor = c, false); }
        }

        public PictureFlags PictureOptions
        {
            get { return (CurrentObj ?? def).PictureOptions; }
            set { Set(o => o.PictureOptions = value); }
        }

        public new string Text
        {
            get { var o = CurrentObj; return o == null ? "" : o.Text; }
            set
            {
                var t = CurrentObj;
                foreach (var o in t == null ? new Obj[0] : Leaves(t).Where(l => l.Type == ObjectTypes.Text))
                {
                    o.Text = value ?? "";
                    Fit(o);
                }
                Changed();
            }
        }

        public bool ObjSelected
        {
            get { var o = CurrentObj; return o != null && o.Selected; }
            set
            {
                foreach (var o in Targets())
                    o.Selected = value;
                Changed();
            }
        }

        private RectangleF Bounds(Obj o)
        {
            if (o.Children != null)
            {
                var r = Bounds(o.Children[0]);
                foreach (var c in o.Children.Skip(1))
                    r = RectangleF.Union(r, Bounds(c));
                return r;
            }
            var pts = o.Type == ObjectTypes.mdPoly && o.Points.Count > 0 ? o.Points : new List<PointF> { new PointF(o.X1, o.Y1), new PointF(o.X2, o.Y2) };
            float l = pts.Min(p => p.X), t = pts.Min(p => p.Y);
            return new RectangleF(l, t, pts.Max(p => p.X) - l, pts.Max(p => p.Y) - t);
        }

        private RectangleF CurrentBounds
        {
            get
            {
                var list = Targets().Select(Bounds).ToList();
                return list.Count == 0 ? RectangleF.Empty : list.Aggregate(RectangleF.Union);
            }
        }

        public int ObjLeft
        {
            get { return (int)Math.Round(CurrentBounds.Left); }
        }

        public int ObjTop
        {
            get { return (int)Math.Round(CurrentBounds.Top); }
        }

        public int ObjRight
        {
            get { return (int)Math.Round(CurrentBounds.Right); }
        }

        public int ObjBottom
        {
            get { return (int)Math.Round(CurrentBounds.Bottom); }
        }

        public void ObjSetBounds(Rectangle bounds, CoordType coordType)
        {
            foreach (var o in Targets())
                Map(o, Bounds(o), bounds);
            Changed();
        }

        public void ObjSetParams(int start, int count, Point[] points)
        {
            var o = CurrentObj;
            if (o == null || o.Children != null)
                return;
            for (int i = 0; i < count; i++)
            {
                if (start + i < o.Points.Count)
                    o.Points[start + i] = points[i];
                else
                    o.Points.Add(points[i]);
            }
            Changed();
        }

        public int LoadPicture(byte[] data, PictureSource source, PictureType type)
        {
            if (data == null)
                return 0;
            Bitmap bmp;
            try
            {
                using (var ms = new MemoryStream(data))
                using (var img = System.Drawing.Image.FromStream(ms))
                    bmp = new Bitmap(img);
            }
            catch (ArgumentException)
            {
                return 0;
            }
            if (type == PictureType.mdMask)
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
            pending = bmp;
            Obj o;
            if (byHandle.TryGetValue((int)current, out o))
            {
                var pic = Leaves(o).FirstOrDefault(l => l.Type == ObjectTypes.mdPicture);
                if (pic != null)
                    pic.Picture = bmp;
                Changed();
            }
            return ++serial;
        }

        private static void Transform(Obj o, Func<PointF, PointF> f)
        {
            foreach (var l in Leaves(o))
            {
                var a = f(new PointF(l.X1, l.Y1));
                var b = f(new PointF(l.X2, l.Y2));
                l.X1 = a.X;
                l.Y1 = a.Y;
                l.X2 = b.X;
                l.Y2 = b.Y;
                for (int i = 0; i < l.Points.Count; i++)
                    l.Points[i] = f(l.Points[i]);
            }
        }

        private void Map(Obj o, RectangleF from, RectangleF to)
        {
            float kx = from.Width > 0 ? to.Width / from.Width : 1f, ky = from.Height > 0 ? to.Height / from.Height : 1f;
            Transform(o, p => new PointF(to.X + (p.X - from.X) * kx, to.Y + (p.Y - from.Y) * ky));
            foreach (var l in Leaves(o).Where(l => l.Type == ObjectTypes.Text))
                Fit(l);
        }

        private static Font MakeFont(float emPixels)
        {
            return new Font(FontFamily.GenericSansSerif, Math.Max(0.5f, emPixels), GraphicsUnit.Pixel);
        }

        private float FontLogical(Obj o)
        {
            if (o.FontSize < 0)
                return -o.FontSize;
            float unitsPerPixel = origWidth > 0 && picWidth > 0 ? (float)picWidth / origWidth : 1f;
            return o.FontSize * 96f / 72f * unitsPerPixel;
        }

        private void Fit(Obj o)
        {
            if (string.IsNullOrEmpty(o.Text))
                return;
            SizeF size;
            lock (measure)
            {
                measure.TextRenderingHint = TextRenderingHint.AntiAlias;
                using (var f = MakeFont(FontLogical(o)))
                    size = measure.MeasureString(o.Text, f, PointF.Empty, StringFormat.GenericTypographic);
            }
            var r = Bounds(o);
            float l = r.Left, t = r.Top, w = Math.Max(r.Width, size.Width), h = Math.Max(r.Height, size.Height);
            l -= o.HAlign == TextHAlign.Center ? (w - r.Width) / 2 : 0;
            t -= o.VAlign == TextVAlign.Middle ? (h - r.Height) / 2 : o.VAlign == TextVAlign.Bottom ? h - r.Height : 0;
            o.X1 = l;
            o.Y1 = t;
            o.X2 = l + w;
            o.Y2 = t + h;
        }

        #endregion

        #region Actions, hit tests

        public void Action(Actions action)
        {
            var targets = Targets().ToList();
            if (targets.Count == 0)
                return;
            bool isSet = !byHandle.ContainsKey((int)current);
            switch (action)
            {
                case Actions.BringFront:
                case Actions.SendToBack:
                    foreach (var g in targets.GroupBy(Siblings))
                    {
                        var list = g.Key;
                        var moved = list.Where(g.Contains).ToList();
                        list.RemoveAll(moved.Contains);
                        list.InsertRange(action == Actions.BringFront ? list.Count : 0, moved);
                    }
                    break;
                case Actions.BringForward:
                case Actions.SendBackward:
                    int step = action == Actions.BringForward ? 1 : -1;
                    foreach (var o in step > 0 ? targets.OrderByDescending(IndexOf) : targets.OrderBy(IndexOf))
                    {
                        var list = Siblings(o);
                        int i = list.IndexOf(o), j = i + step;
                        if (j >= 0 && j < list.Count && !targets.Contains(list[j]))
                        {
                            list[i] = list[j];
                            list[j] = o;
                        }
                    }
                    break;
                case Actions.MakeGroup:
                    var members = targets.Where(o => o.Parent == null).OrderBy(IndexOf).ToList();
                    if (members.Count == 0)
                        return;
                    var group = new Obj { Children = members, Tags = new Dictionary<string, object>(), Points = new List<PointF>(), Selected = members.Any(o => o.Selected) };
                    int at = objects.IndexOf(members.Last()) - members.Count + 1;
                    objects.RemoveAll(members.Contains);
                    foreach (var o in members)
                    {
                        o.Parent = group;
                        o.Selected = false;
                    }
                    Register(group);
                    objects.Insert(at, group);
                    newSince = serial;
                    SetCurrent((ObjHandle)group.Handle);
                    Changed();
                    return;
                case Actions.mdObjFlipHorz:
                case Actions.mdObjFlipVert:
                    bool horz = action == Actions.mdObjFlipHorz;
                    foreach (var o in targets)
                    {
                        var r = Bounds(o);
                        Transform(o, p => horz ? new PointF(r.Left + r.Right - p.X, p.Y) : new PointF(p.X, r.Top + r.Bottom - p.Y));
                        foreach (var l in Leaves(o))
                        {
                            l.FlipH ^= horz;
                            l.FlipV ^= !horz;
                        }
                    }
                    break;
            }
            if (isSet)
                SetCurrent((ObjHandle)targets.OrderBy(IndexOf).First().Handle);
            Changed();
        }

        private int IndexOf(Obj o)
        {
            return Siblings(o).IndexOf(o);
        }

        private float Tol
        {
            get { return Tolerance / Math.Max(0.0001f, Math.Min(ScaleX, ScaleY)); }
        }

        private bool Hit(Obj o, RectangleF area, bool contained, float tol = 0)
        {
            if (contained)
                return area.Contains(Bounds(o));
            return Leaves(o).Any(l =>
            {
                var b = Bounds(l);
                b.Inflate(tol, tol);
                return b.IntersectsWith(area) || b.Contains(area.Location);
            });
        }

        private List<Obj> HitsAt(RectangleF area)
        {
            var exact = objects.Where(o => Hit(o, area, false)).ToList();
            return exact.Count > 0 ? exact : objects.Where(o => Hit(o, area, false, Tol)).ToList();
        }

        public int ObjectsHitTest(int x, int y, HitTestFlags flags)
        {
            var found = HitsAt(new RectangleF(x, y, 0, 0));
            if (found.Count > 0)
                SetCurrent((ObjHandle)found.Last().Handle);
            return found.Count;
        }

        public int ObjectsInRect(Rectangle rect, InRectFlags flags)
        {
            RectangleF area = rect;
            if ((flags & InRectFlags.eExternal) != 0)
            {
                var a = ToLogic(new PointF(rect.Left, rect.Top));
                var b = ToLogic(new PointF(rect.Right, rect.Bottom));
                area = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            }
            else
                area = RectangleF.FromLTRB(Math.Min(area.Left, area.Right), Math.Min(area.Top, area.Bottom), Math.Max(area.Left, area.Right), Math.Max(area.Top, area.Bottom));
            bool block = (flags & InRectFlags.eBlockIfHit) != 0;
            var found = block ? HitsAt(area) : objects.Where(o => Hit(o, area, true)).ToList();
            if (block && found.Count > 1)
                found = found.Skip(found.Count - 1).ToList();
            if (found.Count == 0)
                return 0;
            if ((flags & InRectFlags.eSelective) != 0 && found.Any(o => !o.Selected))
            {
                foreach (var o in found)
                    o.Selected = true;
                Changed();
                RaiseChange(ChangeType.e_Selected);
            }
            SetCurrent((ObjHandle)found.Last().Handle);
            return found.Count;
        }

        private void RaiseChange(ChangeType type)
        {
            SetCurrent(objects.Any(o => o.Selected) ? ObjHandle.Selected : ObjHandle.ROOT);
            if (Change != null)
                Change(this, new ChangeEventArgs(type));
        }

        #endregion

        #region Mouse editing

        private Obj TopAt(PointF logical)
        {
            return HitsAt(new RectangleF(logical, SizeF.Empty)).LastOrDefault();
        }

        private RectangleF ToClient(RectangleF r)
        {
            var o = Origin;
            return new RectangleF(o.X + (r.X - picLeft) * ScaleX, o.Y + (r.Y - picTop) * ScaleY, r.Width * ScaleX, r.Height * ScaleY);
        }

        private static PointF[] Corners(RectangleF r)
        {
            return new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
        }

        private bool Has(EditFlags flag)
        {
            return EditMode == EditMode.WindowEdit && (EditFlags & flag) != 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            downPoint = e.Location;
            dragObj = null;
            dragging = false;
            resizeCorner = -1;
            if (e.Button != MouseButtons.Left || !Has(EditFlags.eSelect))
                return;
            var sel = objects.Where(o => o.Selected).ToList();
            if (sel.Count == 1 && Has(EditFlags.eResize) && Has(EditFlags.eHighLite))
            {
                var c = Corners(ToClient(Bounds(sel[0])));
                resizeCorner = Array.FindIndex(c, p => Math.Abs(p.X - e.X) <= Tolerance + 1 && Math.Abs(p.Y - e.Y) <= Tolerance + 1);
                if (resizeCorner >= 0)
                {
                    dragObj = sel[0];
                    return;
                }
            }
            var hit = TopAt(ToLogic(e.Location));
            if (hit == null)
            {
                if (sel.Count > 0)
                {
                    foreach (var o in sel)
                        o.Selected = false;
                    Changed();
                    RaiseChange(ChangeType.e_Selected);
                }
                return;
            }
            if ((ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
            {
                hit.Selected = !hit.Selected;
                Changed();
                RaiseChange(ChangeType.e_Selected);
            }
            else if (!hit.Selected)
            {
                foreach (var o in sel)
                    o.Selected = false;
                hit.Selected = true;
                Changed();
                RaiseChange(ChangeType.e_Selected);
            }
            if (hit.Selected && byHandle.ContainsKey(hit.Handle))
                dragObj = hit;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragObj == null || (e.Button & MouseButtons.Left) == 0)
                return;
            if (!dragging)
            {
                if (Math.Abs(e.X - downPoint.X) < Tolerance && Math.Abs(e.Y - downPoint.Y) < Tolerance)
                    return;
                if (!Has(resizeCorner >= 0 ? EditFlags.eResize : EditFlags.eAdjust))
                {
                    dragObj = null;
                    return;
                }
                dragging = true;
                var moving = resizeCorner >= 0 ? new List<Obj> { dragObj } : objects.Where(o => o.Selected).ToList();
                dragStart = moving.Select(o => new KeyValuePair<Obj, RectangleF>(o, Bounds(o))).ToList();
            }
            var a = ToLogic(downPoint);
            var b = ToLogic(e.Location);
            float dx = b.X - a.X, dy = b.Y - a.Y;
            var r0 = dragStart.First(p => p.Key == dragObj).Value;
            if (resizeCorner >= 0)
            {
                var c = Corners(r0)[resizeCorner];
                var p = Snap(new PointF(c.X + dx, c.Y + dy));
                var fixedCorner = Corners(r0)[(resizeCorner + 2) % 4];
                var r = RectangleF.FromLTRB(Math.Min(p.X, fixedCorner.X), Math.Min(p.Y, fixedCorner.Y), Math.Max(p.X, fixedCorner.X), Math.Max(p.Y, fixedCorner.Y));
                if (r.Width < 1 || r.Height < 1)
                    return;
                Map(dragObj, Bounds(dragObj), r);
            }
            else
            {
                var p = Snap(new PointF(r0.X + dx, r0.Y + dy));
                dx = p.X - r0.X;
                dy = p.Y - r0.Y;
                foreach (var s in dragStart)
                {
                    var cur = Bounds(s.Key);
                    float ox = s.Value.X + dx - cur.X, oy = s.Value.Y + dy - cur.Y;
                    Transform(s.Key, q => new PointF(q.X + ox, q.Y + oy));
                }
            }
            Changed();
        }

        private PointF Snap(PointF p)
        {
            if (!GridAlign || GridWidth <= 0 || GridHeight <= 0)
                return p;
            return new PointF((float)Math.Round(p.X / GridWidth) * GridWidth, (float)Math.Round(p.Y / GridHeight) * GridHeight);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool moved = dragging && dragStart.Any(s => Bounds(s.Key) != s.Value);
            dragObj = null;
            dragging = false;
            if (moved)
                RaiseChange(ChangeType.e_ObjAttributesChanged);
            base.OnMouseUp(e);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        #endregion

        #region Painting, export

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(base.BackColor);
            var o = Origin;
            Render(g, o.X, o.Y, ScaleX, ScaleY, true);
        }

        private void Render(Graphics g, float ox, float oy, float sx, float sy, bool screen)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            var pic = new RectangleF(ox, oy, Math.Max(0, picWidth) * sx, Math.Max(0, picHeight) * sy);
            g.FillRectangle(Brushes.White, pic);
            Func<PointF, PointF> map = p => new PointF(ox + (p.X - picLeft) * sx, oy + (p.Y - picTop) * sy);
            foreach (var obj in objects)
                Draw(g, obj, map, sx, sy);
            if (screen && gridShow == GridView.Dots && GridWidth > 0 && GridHeight > 0 && GridWidth * sx >= 6 && GridHeight * sy >= 6)
            {
                int gx0 = (int)Math.Ceiling((float)picLeft / GridWidth), gy0 = (int)Math.Ceiling((float)picTop / GridHeight);
                for (int gx = gx0; gx * GridWidth <= picLeft + picWidth; gx++)
                    for (int gy = gy0; gy * GridHeight <= picTop + picHeight; gy++)
                        g.FillRectangle(Brushes.DarkGray, ox + (gx * GridWidth - picLeft) * sx, oy + (gy * GridHeight - picTop) * sy, 1, 1);
            }
            if (!screen)
                return;
            if (picBorderColor.A > 0)
                using (var pen = new Pen(picBorderColor))
                    g.DrawRectangle(pen, pic.X, pic.Y, pic.Width, pic.Height);
            if (!Has(EditFlags.eHighLite))
                return;
            var sel = objects.Where(s => s.Selected).ToList();
            using (var pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
                foreach (var s in sel)
                {
                    var r = Bounds(s);
                    var a = map(r.Location);
                    var b = map(new PointF(r.Right, r.Bottom));
                    var cr = RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
                    g.DrawRectangle(pen, cr.X, cr.Y, cr.Width, cr.Height);
                    if (sel.Count == 1 && Has(EditFlags.eResize))
                        foreach (var c in Corners(cr))
                            g.FillRectangle(Brushes.Blue, c.X - 3, c.Y - 3, 6, 6);
                }
        }

        private void Draw(Graphics g, Obj o, Func<PointF, PointF> map, float sx, float sy)
        {
            if (o.Children != null)
            {
                foreach (var c in o.Children)
                    Draw(g, c, map, sx, sy);
                return;
            }
            var b = Bounds(o);
            var p1 = map(b.Location);
            var p2 = map(new PointF(b.Right, b.Bottom));
            var r = RectangleF.FromLTRB(p1.X, p1.Y, p2.X, p2.Y);
            var style = (LineStyle)((int)o.LineStyle & 0xFF);
            float w = o.LineWidth < 0 ? -o.LineWidth * Math.Min(sx, sy) : o.LineWidth;
            w = Math.Max(1f, w);
            bool fill = o.FillStyle == FillStyle.Solid, line = style != LineStyle.Transparent;
            using (var brush = new SolidBrush(o.FillColor))
            using (var pen = new Pen(o.LineColor, w))
            {
                var inner = r;
                if (style == LineStyle.mdInsideSolid)
                    inner.Inflate(-Math.Min(w / 2, r.Width / 2), -Math.Min(w / 2, r.Height / 2));
                switch (o.Type)
                {
                    case ObjectTypes.Rectangle:
                        if (fill)
                            g.FillRectangle(brush, r);
                        if (line)
                            g.DrawRectangle(pen, inner.X, inner.Y, inner.Width, inner.Height);
                        break;
                    case ObjectTypes.Ellipse:
                        if (fill)
                            g.FillEllipse(brush, r);
                        if (line)
                            g.DrawEllipse(pen, inner);
                        break;
                    case ObjectTypes.Line:
                        if (line)
                            g.DrawLine(pen, map(new PointF(o.X1, o.Y1)), map(new PointF(o.X2, o.Y2)));
                        break;
                    case ObjectTypes.mdPoly:
                        if (o.Points.Count < 2)
                            break;
                        var pts = o.Points.Select(map).ToArray();
                        if (fill && pts.Length > 2)
                            g.FillPolygon(brush, pts);
                        if (line)
                            g.DrawPolygon(pen, pts);
                        break;
                    case ObjectTypes.Text:
                        if (o.BackStyle == BackStyle.Opaque)
                            using (var back = new SolidBrush(o.BackColor))
                                g.FillRectangle(back, r);
                        float em = FontLogical(o) * sy;
                        if (em < 1 || string.IsNullOrEmpty(o.Text))
                            break;
                        using (var font = MakeFont(em))
                        using (var text = new SolidBrush(o.TextColor))
                        using (var format = new StringFormat(StringFormat.GenericTypographic))
                        {
                            format.FormatFlags = StringFormatFlags.NoClip | StringFormatFlags.NoWrap;
                            format.Trimming = StringTrimming.None;
                            format.Alignment = o.HAlign == TextHAlign.Center ? StringAlignment.Center : StringAlignment.Near;
                            format.LineAlignment = o.VAlign == TextVAlign.Middle ? StringAlignment.Center : o.VAlign == TextVAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
                            g.DrawString(o.Text, font, text, new RectangleF(r.X - 1, r.Y, r.Width + 2, r.Height), format);
                        }
                        break;
                    case ObjectTypes.mdPicture:
                        if (o.Picture == null || r.Width <= 0 || r.Height <= 0)
                            break;
                        var d = r;
                        if ((o.PictureOptions & PictureFlags.Keep_Aspect) != 0)
                        {
                            float k = Math.Min(r.Width / o.Picture.Width, r.Height / o.Picture.Height);
                            d = new RectangleF(r.X + (r.Width - o.Picture.Width * k) / 2, r.Y + (r.Height - o.Picture.Height * k) / 2, o.Picture.Width * k, o.Picture.Height * k);
                        }
                        float l = o.FlipH ? d.Right : d.Left, rt = o.FlipH ? d.Left : d.Right;
                        float t = o.FlipV ? d.Bottom : d.Top, bt = o.FlipV ? d.Top : d.Bottom;
                        g.DrawImage(o.Picture, new[] { new PointF(l, t), new PointF(rt, t), new PointF(l, bt) });
                        break;
                }
            }
        }

        internal System.Drawing.Image ExportImage()
        {
            if (exported == null || exportedVersion != version)
            {
                int w = Math.Max(1, origWidth), h = Math.Max(1, origHeight);
                exported = new Bitmap(w, h);
                using (var g = Graphics.FromImage(exported))
                    Render(g, 0, 0, picWidth > 0 ? (float)w / picWidth : 1f, picHeight > 0 ? (float)h / picHeight : 1f, false);
                exportedVersion = version;
            }
            return exported;
        }

        public void CopyToClipboard(ClipboardFormat format, PictureSource source)
        {
            exportedVersion = -1;
            Clipboard.SetImage(ExportImage());
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdateView();
        }

        #endregion
    }
}
