// Stand-in for WW.Cad (WW.Cad.Model.Objects: layouts, plot settings, table styles, image definitions); only the members VelroRa calls.
using System.Collections.Generic;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Drawing;
using WW.Math;

namespace WW.Cad.Model.Objects;

public class DxfImageDef
{
    public DxfImageDef(DxfModel model)
    {
    }

    public string Filename { get; set; }
    public Size2D Size { get; set; }
    public Size2D DefaultPixelSize { get; set; }
    public bool ImageIsLoaded { get; set; }
    internal IBitmap Bitmap;

    public void SetBitmap(IBitmap bitmap)
    {
        Bitmap = bitmap;
    }
}

public class DxfLayout
{
    internal DxfLayout(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
    public int TabOrder { get; set; } = 1;
    public DxfModel Model { get; internal set; }
    public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
    public List<DxfViewport> Viewports { get; } = new List<DxfViewport>();
    public DxfPlotSettings PlotSettings { get; } = new DxfPlotSettings();
}

public class DxfPlotSettings
{
    public double UnprintableMarginLeft { get; set; }
    public double UnprintableMarginRight { get; set; }
    public double UnprintableMarginTop { get; set; }
    public double UnprintableMarginBottom { get; set; }
    public Size2D PlotPaperSize { get; set; } = new Size2D(297, 210);
    public Point2D PaperImageOrigin { get; set; }
}

public class DxfTableCellStyle
{
    public CellAlignment CellAlignment { get; set; }
    public Color ContentColor { get; set; }
    public DxfTextStyle TextStyle { get; set; }
    public double TextHeight { get; set; } = double.NaN;
    public double HorizontalMargin { get; set; } = double.NaN;
    public double VerticalMargin { get; set; } = double.NaN;
    internal Color BorderColor;

    public void SetAllBordersColor(Color color)
    {
        BorderColor = color;
    }
}

public class DxfTableStyle
{
    public DxfTableStyle(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
    public DxfTableCellStyle DataCellStyle { get; } = new DxfTableCellStyle();
    public DxfTableCellStyle HeaderCellStyle { get; } = new DxfTableCellStyle();
    public DxfTableCellStyle TitleCellStyle { get; } = new DxfTableCellStyle();
    public DxfTableCellStyle TableCellStyle { get; } = new DxfTableCellStyle();
    public double HorizontalCellMargin { get; set; } = 1;
    public double VerticalCellMargin { get; set; } = 1;
}
