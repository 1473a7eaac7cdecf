/*
 * Draws RGSR frames using the base drawing, then adds two rectangles inset by 10, and moves the
 * label down by the outer extra height.
 */
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Model;
using WW.Cad.Drawing;
using VelroRa.Core.Helper;
using VelroRa.Core.Extension;
using WW.Math;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Impl.Frames;


namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public class RGSRFrameDrawer : FrameDrawerBase, IFrameDrawerStrategy
    {

        public bool MatchFrame(FrameModule frame)
        {
            return frame.FrameSpecification.FrameDataType == FrameDataType.RGSR;
        }

        protected override void DrawFrameText(DxfBlock block, IFrameSpecification specification, decimal outerFrameHeight)
        {
            // The label sits 2 above the point that lies the extra height below the outer height,
            // at x 15.
            DrawerUtils.DrawText(block, "TALNORIO ELNETOR", new DecimalPoint3D(15, outerFrameHeight - specification.OuterFrameExtraHeight + 2, 0), FrameDrawerBase.TEXT_SIZE, EntityColors.White);
        }

        public override void DrawFrame(DxfBlock block, FrameModule frame)
        {
            base.DrawFrame(block, frame);

            decimal outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight);
            decimal outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX);

            // The same 10-unit inset applies on both axes.
            decimal dy = 10;
            // The gap between window rows depends on whether the frame has one window per row or
            // several.
            decimal yDiff = frame.WindowCountX == 1 ? frame.FrameSpecification.InnerFrameThicknessHeightSingleWindow : frame.FrameSpecification.InnerFrameThicknessHeightMultipleWindow;

            // Trace with outer size 300x200 and extra height 30: the rectangle starts at (X+10,
            // Y+10), is 280x180, and has corner radius 20.
            DrawerUtils.DrawRectangle(block, FrameDrawerBase.X + dy, FrameDrawerBase.Y + dy,
                outerFrameWidth - dy * 2, outerFrameHeight - dy * 2, frame.FrameSpecification.OuterFrameExtraHeight - dy);

            // Width is the windows plus 10 between each pair, and height is the rows plus 20 plus
            // the row gaps. For example, two 100-wide windows give width 210, and one 80-high row
            // gives height 100.
            DrawerUtils.DrawRectangle(block, FrameDrawerBase.X + dy, FrameDrawerBase.Y + frame.FrameSpecification.OuterFrameExtraHeight,
                frame.FrameSpecification.WindowWidth * frame.WindowCountX + dy * (frame.WindowCountX - 1), frame.WindowInnerHeight * frame.WindowCountY + dy * 2 + yDiff * (frame.WindowCountY - 1), 0);
        }
    }

}
