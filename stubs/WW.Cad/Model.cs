// Stand-in for WW.Cad (WW.Cad.Model: model, collections, colours, cloning); only the members VelroRa calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;

namespace WW.Cad.Model;

public enum CellAlignment
{
    TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
}

public enum ReferenceResolutionType
{
    CloneMissing
}

public enum ZeroHandling
{
    ShowZeroes, SuppressDecimalTrailingZeroes
}

public struct Color
{
    internal short Index;

    internal Color(short index)
    {
        Index = index;
    }
}

public static class Colors
{
    public static readonly Color Red = new Color(1);
    public static readonly Color White = new Color(7);
    public static readonly Color Gray = new Color(8);
}

public struct EntityColor
{
    internal short Index;

    internal EntityColor(short index)
    {
        Index = index;
    }
}

public static class EntityColors
{
    public static readonly EntityColor Red = new EntityColor(1);
    public static readonly EntityColor White = new EntityColor(7);
    public static readonly EntityColor Gray = new EntityColor(8);
}

public abstract class DxfValueFormat
{
    internal abstract string Format(object value);

    public class String : DxfValueFormat
    {
        internal override string Format(object value) => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public class WholeNumber : DxfValueFormat
    {
        internal override string Format(object value) => Convert.ToInt64(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}

public class DxfTableCellRange
{
    internal int Top, Left, Bottom, Right;

    public DxfTableCellRange(int topRow, int leftColumn, int bottomRow, int rightColumn)
    {
        Top = topRow;
        Left = leftColumn;
        Bottom = bottomRow;
        Right = rightColumn;
    }

    internal bool Contains(int row, int col) => row >= Top && row <= Bottom && col >= Left && col <= Right;
}

public class CloneContext
{
    private readonly Dictionary<DxfBlock, DxfBlock> map = new Dictionary<DxfBlock, DxfBlock>();
    private readonly List<DxfBlock> added = new List<DxfBlock>();
    private readonly DxfModel target;

    public CloneContext(DxfModel source, DxfModel target, ReferenceResolutionType type)
    {
        this.target = target;
    }

    public bool RenameClashingBlocks { get; set; }

    internal DxfBlock Map(DxfBlock block)
    {
        if (block == null || target.Blocks.Contains(block))
        {
            return block;
        }
        DxfBlock r;
        if (map.TryGetValue(block, out r))
        {
            return r;
        }
        Func<string, bool> taken = n => target.Blocks.Concat(added).Any(b => string.Equals(b.Name, n, StringComparison.OrdinalIgnoreCase));
        if (taken(block.Name) && !RenameClashingBlocks)
        {
            return map[block] = target.Blocks.First(b => string.Equals(b.Name, block.Name, StringComparison.OrdinalIgnoreCase));
        }
        string name = block.Name;
        for (int i = 1; taken(name); i++)
        {
            name = block.Name + "_" + i;
        }
        r = map[block] = new DxfBlock(name);
        added.Add(r);
        foreach (var e in block.Entities)
        {
            r.Entities.Add((DxfEntity)e.Clone(this));
        }
        return r;
    }

    public void ResolveReferences()
    {
        foreach (var b in added)
        {
            target.Blocks.Add(b);
        }
        added.Clear();
    }
}

public class DxfBlockCollection : Collection<DxfBlock>
{
    private readonly DxfModel model;

    internal DxfBlockCollection(DxfModel model)
    {
        this.model = model;
    }

    protected override void InsertItem(int index, DxfBlock item)
    {
        item.Model = model;
        base.InsertItem(index, item);
    }
}

public class DxfLayoutCollection : IEnumerable<DxfLayout>
{
    private readonly DxfModel model;
    private readonly List<DxfLayout> list = new List<DxfLayout>();
    private readonly Dictionary<string, DxfLayout> keys = new Dictionary<string, DxfLayout>(StringComparer.OrdinalIgnoreCase);

    internal DxfLayoutCollection(DxfModel model)
    {
        this.model = model;
    }

    public DxfLayout this[string name]
    {
        get
        {
            DxfLayout l;
            return keys.TryGetValue(name, out l) ? l : list.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal void Add(DxfLayout layout)
    {
        layout.Model = model;
        keys[layout.Name] = layout;
        list.Add(layout);
    }

    public IEnumerator<DxfLayout> GetEnumerator() => list.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
}

public class DxfModel : IDisposable
{
    public DxfModel()
    {
        Blocks = new DxfBlockCollection(this);
        Layouts = new DxfLayoutCollection(this);
        Layouts.Add(new DxfLayout("Layout1"));
        TextStyles.Add(new DxfTextStyle("Standard", "txt"));
    }

    public DxfBlockCollection Blocks { get; }
    public DxfDimensionStyle DefaultDimensionStyle { get; } = new DxfDimensionStyle("Standard");
    public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
    public List<DxfImageDef> Images { get; } = new List<DxfImageDef>();
    public DxfLayoutCollection Layouts { get; }
    public List<DxfTableStyle> TableStyles { get; } = new List<DxfTableStyle>();
    public List<DxfTextStyle> TextStyles { get; } = new List<DxfTextStyle>();

    public void Dispose()
    {
        foreach (var d in Images)
        {
            d.Bitmap = null;
        }
    }
}
