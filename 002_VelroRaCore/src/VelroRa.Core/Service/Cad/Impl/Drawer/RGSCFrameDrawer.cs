/*
 * Draws RGSC frames as a grid of rounded window rectangles inside a rounded outer rectangle, plus
 * a label and dimensions. FrameSizeCalculation supplies the outer size and each window's start
 * point from the frame specification and window counts. DrawFrame draws the windows first and then
 * the outer rectangle. The outer corner radius is the frame type's corner radius plus RADIUS_DIFF.
 * The dimension overrides measure the first window and the whole outer frame, using the same
 * radius rule so their measuring points match the drawn corners.
 */
using System;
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
    public class RGSCFrameDrawer : FrameDrawerBase, IFrameDrawerStrategy
    {

        /// <summary>
        /// Extra radius of the outer corners over the window corners; both DrawFrame and
        /// DrawOuterFrameDimensions rely on it. For example, corner radius 15 gives an outer radius
        /// of 25.
        /// </summary>
        private static readonly decimal RADIUS_DIFF = 10;

        public bool MatchFrame(FrameModule frame)
        {
            return frame.FrameSpecification.FrameDataType == FrameDataType.RGSC;
        }

        public override void DrawFrame(DxfBlock block, FrameModule frame)
        {
            // Windows all share the specification's width and the frame's inner height.
            DrawInnerFrames(block, frame, frame.FrameSpecification.WindowWidth, frame.WindowInnerHeight);

            decimal outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight);
            decimal outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX);

            DrawerUtils.DrawRectangle(block, FrameDrawerBase.X, FrameDrawerBase.Y, outerFrameWidth, outerFrameHeight, frame.Type.CornerRadius + RADIUS_DIFF);
            // The label is fixed 25 in from the left and 8.5 below the outer height.
            DrawerUtils.DrawText(block, "TALNORIO ELNETOR", new DecimalPoint3D(25, outerFrameHeight - 8.5m, 0), FrameDrawerBase.TEXT_SIZE, EntityColors.White);
        }

        protected override void DrawInnerFrames(DxfBlock block, FrameModule frame, decimal innerFrameWidth, decimal innerFrameHeight)
        {
            // These last indices pick out the grid's corner windows in the loop below.
            int lastWindowIndex = frame.WindowCountX - 1;
            int lastWindowRowIndex = frame.WindowCountY - 1;

            for (int windowRowIndex = 0; windowRowIndex < frame.WindowCountY; windowRowIndex++)
            {
                for (int windowIndex = 0; windowIndex < frame.WindowCountX; windowIndex++)
                {
                    // The calculation methods take 1-based window and row positions, hence the +1.
                    decimal x = FrameSizeCalculation.CalculateWindowXStartingPoint(frame.FrameSpecification, windowIndex + 1);
                    decimal y = FrameSizeCalculation.CalculateWindowYStartingPoint(frame.FrameSpecification, windowRowIndex + 1, frame.WindowCountX, frame.WindowInnerHeight);
                    // Each of the last four flags is true for exactly one corner window: row 0
                    // with the last column, the last row with the last column, the last row with
                    // column 0, and row 0 with column 0. In a one-row, two-window grid, window 0
                    // gets the last two flags and window 1 gets the first two. A 1x1 grid gets all
                    // four.
                    DrawerUtils.DrawRectangle(block, x, y, innerFrameWidth, innerFrameHeight, frame.Type.CornerRadius, windowRowIndex == 0 && windowIndex == lastWindowIndex, windowRowIndex == lastWindowRowIndex && windowIndex == lastWindowIndex, windowRowIndex == lastWindowRowIndex && windowIndex == 0, windowRowIndex == 0 && windowIndex == 0);
                }
            }
        }

        protected override void DrawInnerFrameDimensions(DxfBlock block, DxfDimensionStyle style, FrameModule frame)
        {
            // This is the inner corner of the outer frame's thickness, from which the first window
            // is measured.
            decimal dx = FrameDrawerBase.X + frame.FrameSpecification.OuterFrameThicknessWidth;
            decimal dy = FrameDrawerBase.Y + frame.FrameSpecification.OuterFrameThicknessHeight;
            decimal flangeSize = frame.FrameSpecification.FlangeSize;
            decimal dimensionOffset = GetDimensionOffset(frame.FrameSpecification);

            // This vertical dimension (rotation π/2 radians) spans the first window's inner
            // height. It is measured one corner radius in from the window's left side and placed
            // dimensionOffset to the left.
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(dx + flangeSize + frame.Type.CornerRadius, dy + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0),
                    new DecimalPoint3D(dx + flangeSize + frame.Type.CornerRadius, dy + frame.WindowInnerHeight + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0),
                    new DecimalPoint3D(dx - dimensionOffset + flangeSize, dy + flangeSize, 0),
                    FrameDrawerBase.GetTextSizeForDimension(frame), EntityColors.Red, 1.5707963267949m, 5);

            // This horizontal dimension spans the window width. It is measured one corner radius
            // above the window's bottom and placed dimensionOffset below.
            DrawerUtils.DrawDimension(block, style,
                        new DecimalPoint3D(dx + flangeSize, dy + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight + frame.Type.CornerRadius, 0),
                        new DecimalPoint3D(dx + frame.FrameSpecification.WindowWidth + flangeSize, dy + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight + frame.Type.CornerRadius, 0),
                        new DecimalPoint3D(dx + flangeSize, dy - dimensionOffset + flangeSize, 0),
                        FrameDrawerBase.GetTextSizeForDimension(frame), EntityColors.Red, 0, 5);
        }

        protected override void DrawOuterFrameDimensions(DxfBlock block, DxfDimensionStyle style, FrameModule frame)
        {
            // Must match the radius DrawFrame uses for the outer rectangle.
            decimal radius = frame.Type.CornerRadius + RADIUS_DIFF;
            decimal flangeSize = frame.FrameSpecification.FlangeSize;
            decimal dimensionOffset = GetDimensionOffset(frame.FrameSpecification);
            decimal outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight);
            decimal outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX);

            // This vertical dimension runs from Y up to the outer height. It sits a further 10
            // left of the window dimensions, so the two stacks do not overlap.
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(FrameDrawerBase.X + radius, FrameDrawerBase.Y, 0),
                    new DecimalPoint3D(FrameDrawerBase.X + radius, outerFrameHeight, 0),
                    new DecimalPoint3D(FrameDrawerBase.X - dimensionOffset - 10, FrameDrawerBase.Y + flangeSize, 0),
                    FrameDrawerBase.GetTextSizeForDimension(frame), EntityColors.Red, 1.5707963267949m, 5);

            // This horizontal outer dimension is likewise pushed 10 further down than the
            // window's.
            DrawerUtils.DrawDimension(block, style,
                        new DecimalPoint3D(FrameDrawerBase.X, FrameDrawerBase.Y + radius, 0),
                        new DecimalPoint3D(outerFrameWidth, FrameDrawerBase.Y + radius, 0),
                        new DecimalPoint3D(FrameDrawerBase.X, FrameDrawerBase.Y - dimensionOffset - 10, 0),
                        FrameDrawerBase.GetTextSizeForDimension(frame), EntityColors.Red, 0, 5);
        }

    }

}
