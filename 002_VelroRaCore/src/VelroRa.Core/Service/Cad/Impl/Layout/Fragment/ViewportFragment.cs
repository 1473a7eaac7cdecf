/*
 * Adds two hidden paper-space viewports to the layout, always in the same order. The first is
 * centred on the paper origin and uses paperViewHeight, with its view centre shifted left by half
 * the viewport width. The second shows the model: it sits at modelViewportCenter on the paper,
 * looks at modelPaperTarget with height modelViewportHeight, and is placed on layer "VIEWPORT".
 */
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Layout.Fragment
{
    internal class ViewportFragment
    {
        public static void Draw(DxfLayout layout, double modelViewportHeight, Point3D modelViewportCenter, Size2D viewportSize, Point3D modelPaperTarget, double paperViewHeight)
        {
            var viewportInfo = new DxfViewport();

            viewportInfo.ViewCenter = new Point2D(-viewportSize.X*0.5, 0);
            viewportInfo.Size = viewportSize;
            viewportInfo.ViewHeight = paperViewHeight;
            viewportInfo.Center = Point3D.Zero;
            viewportInfo.Target = Point3D.Zero;
            viewportInfo.Visible = false;
            viewportInfo.PaperSpace = true;


            var viewportData = new DxfViewport();
            viewportData.ViewCenter = Point2D.Zero;
            viewportData.Size = viewportSize;
            viewportData.ViewHeight = modelViewportHeight;
            viewportData.Center = modelViewportCenter;
            viewportData.Target = modelPaperTarget;
            viewportData.PaperSpace = true;
            viewportData.Visible = false;

            viewportData.Layer = new DxfLayer("VIEWPORT");

            layout.Viewports.Add(viewportInfo);
            layout.Viewports.Add(viewportData);
        }
    }
}
