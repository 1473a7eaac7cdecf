// Stand-in for WW.Cad (WW.Cad.Model.Tables: blocks, layers, text and dimension styles); only the members VelroRa calls.
using System.Collections.Generic;
using WW.Cad.Model.Entities;

namespace WW.Cad.Model.Tables;

public class DxfBlock
{
    public DxfBlock(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
    public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
    public DxfModel Model { get; internal set; }
}

public class DxfDimensionStyle
{
    internal DxfDimensionStyle(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
    public ZeroHandling ZeroHandling { get; set; }
    internal double TextHeight = 2.5;
    internal double ArrowSize = 2.5;
}

public class DxfDimensionStyleOverrides
{
    public double TextHeight { get; set; } = double.NaN;
    public double ArrowSize { get; set; } = double.NaN;
    public bool TextAboveDimensionLine { get; set; }

    internal DxfDimensionStyleOverrides Copy() => (DxfDimensionStyleOverrides)MemberwiseClone();
}

public class DxfLayer
{
    public DxfLayer(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
}

public class DxfTextStyle
{
    public DxfTextStyle(string name, string fontFilename)
    {
        Name = name;
        FontFilename = fontFilename;
    }

    public string Name { get; set; }
    public string FontFilename { get; set; }
    public double FixedHeight { get; set; }
}
