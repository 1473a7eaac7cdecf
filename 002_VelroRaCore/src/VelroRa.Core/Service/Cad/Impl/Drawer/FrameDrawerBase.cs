/*
 * Abstract base with shared frame drawing: the outline goes into a given DXF block, and the
 * dimensions go into a separate DIMBLOCK, with sizes from FrameSizeCalculation. DrawFrame lays
 * down one rectangle per window, an optional flange rectangle, the caption and the outer
 * rectangle. DrawDimensions adds flange, outer and inner dimensions with their lines at growing
 * distances from the frame. Shapes are placed from the origin X, Y with the flange size added, and
 * GetWindowOffsetX/Y expose the same window offsets for placing modules.
 */
using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Cad.Impl.Drawer.Utils;
using VelroRa.Core.Service.Cad.Impl.Model;
using VelroRa.Core.Service.Impl.Frames;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{

    public abstract class FrameDrawerBase
    {

        /// <summary>
        /// Fixed size for the frame caption only; dimension text uses GetTextSizeForDimension.
        /// </summary>
        protected static readonly decimal TEXT_SIZE = 7m;



        /// <summary>
        /// Origin of the drawing; the flange rectangle starts here, and the outer frame is offset
        /// from it by FlangeSize.
        /// </summary>
        protected static readonly decimal X = 0m;

        protected static readonly decimal Y = 0m;

        /// <summary>
        /// Takes the larger of total window width and total window height. For example, 3 windows
        /// of width 250 give 750, and 2 rows of 300 give 600, so the max is 750 and the size is 6;
        /// below 600 gives 5, and 1200 or more gives 7.
        /// </summary>
        protected static decimal GetTextSizeForDimension(FrameModule frame)
        {
            decimal max = Math.Max((decimal)frame.WindowCountX * frame.FrameSpecification.WindowWidth, (decimal)frame.WindowCountY * frame.WindowInnerHeight);
            if (max < 600) { return 5; }
            else if (max < 1200) { return 6; }
            return 7;
        }

        public virtual void DrawFrame(DxfBlock block, FrameModule frame)
        {
            // Windows are drawn first and the outer rectangle last. The flange rectangle is the
            // outer size plus 2 × FlangeSize, e.g. 800 × 600 with a flange of 20 gives 840 × 640,
            // and it is drawn only when HasFlange; the outer rectangle is still shifted by
            // FlangeSize either way.
            DrawInnerFrames(block, frame, frame.FrameSpecification.WindowWidth, frame.WindowInnerHeight);

            var outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight);
            var outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX);

            var flangeSize = frame.FrameSpecification.FlangeSize;
            if (frame.FrameSpecification.HasFlange)
            {
                DrawerUtils.DrawRectangle(block, X, Y, outerFrameWidth + flangeSize * 2, outerFrameHeight + flangeSize * 2, frame.FrameSpecification.FlangeRadius);
            }
            DrawFrameText(block, frame.FrameSpecification, outerFrameHeight);
            DrawerUtils.DrawRectangle(block, X + frame.FrameSpecification.FlangeSize, Y + frame.FrameSpecification.FlangeSize, outerFrameWidth, outerFrameHeight, frame.FrameSpecification.OuterFrameCornerRadius);
        }

        protected virtual void DrawFrameText(DxfBlock block, IFrameSpecification specification, decimal outerFrameHeight)
        {
            // The caption sits 25 right of the outer frame's left edge and 8.5 below its top, both
            // edges being shifted by the flange size.
            DrawerUtils.DrawText(block, "EXAMPLE FRAMES", new DecimalPoint3D(25m + specification.FlangeSize, outerFrameHeight - 8.5m + specification.FlangeSize, 0m), TEXT_SIZE, EntityColors.White);
        }

        /// <summary>
        /// Draw inner frames
        /// </summary>
        /// <param name="block">block</param>
        /// <param name="frame">frame</param>
        /// <param name="innerFrameWidth">window width</param>
        /// <param name="innerFrameHeight">window height</param>
        protected virtual void DrawInnerFrames(DxfBlock block, FrameModule frame, decimal innerFrameWidth, decimal innerFrameHeight)
        {
            // Row i and column j are passed as 1-based window numbers, and each window is drawn
            // with a corner radius of 0 at its calculated starting point.
            for (int i = 0; i < frame.WindowCountY; i++)
            {
                for (int j = 0; j < frame.WindowCountX; j++)
                {
                    decimal xpos = FrameSizeCalculation.CalculateWindowXStartingPoint(frame.FrameSpecification, j + 1);
                    decimal ypos = FrameSizeCalculation.CalculateWindowYStartingPoint(frame.FrameSpecification, i + 1, frame.WindowCountX, frame.WindowInnerHeight);
                    DrawerUtils.DrawRectangle(block, xpos, ypos, innerFrameWidth, innerFrameHeight, 0m);
                }
            }
        }

        public decimal GetWindowOffsetY(IFrameSpecification specification, int window, decimal windowHeight, int numberOfXWindows)
        {
            // The argument order differs from this method's own: the column count goes before
            // windowHeight.
            return FrameSizeCalculation.CalculateWindowOffsetY(specification, window, numberOfXWindows, windowHeight);
        }

        public decimal GetWindowOffsetX(IFrameSpecification specification, int window)
        {
            return FrameSizeCalculation.CalculateWindowOffsetX(specification, window);
        }

        public void DrawDimensions(DxfModel model, FrameModule frame)
        {
            // Creates a fixed DIMBLOCK on layer DIM and adds it with its insert to the model, so
            // every dimension below lands in that block and uses the model's default dimension
            // style.
            DxfBlock block = new DxfBlock("DIMBLOCK");
            var insert = new DxfInsert(block);
            insert.Layer = new DxfLayer("DIM");
            model.Blocks.Add(block);
            model.Entities.Add(insert);

            if (frame.FrameSpecification.HasFlange)
            {
                DrawFlangeDimensions(block, model.DefaultDimensionStyle, frame);
            }
            DrawOuterFrameDimensions(block, model.DefaultDimensionStyle, frame);
            DrawInnerFrameDimensions(block, model.DefaultDimensionStyle, frame);
        }

        /// <summary>
        /// Distance of the dimension lines from the frame: 30 plus the flange size with a flange,
        /// else 50. A flange of 20 therefore also gives 50.
        /// </summary>
        public static decimal GetDimensionOffset(IFrameSpecification frame)
        {
            if (frame.HasFlange)
            {
                return 30m + frame.FlangeSize;
            }
            return 50m;
        }

        protected virtual void DrawInnerFrameDimensions(DxfBlock block, DxfDimensionStyle style, FrameModule frame)
        {
            // Measures only the first window, starting inside the outer frame thickness and raised
            // by OuterFrameExtraHeight. Its lines sit offset to the left and below, closest to the
            // frame.
            var startX = X + frame.FrameSpecification.OuterFrameThicknessWidth;
            var startY = Y + frame.FrameSpecification.OuterFrameThicknessHeight;
            var flangeSize = frame.FrameSpecification.FlangeSize;
            var offset = GetDimensionOffset(frame.FrameSpecification);

            // The first call measures along Y, since both points share X, and passes
            // 1.5707963267949m; the second measures along X and passes 0.
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(startX + flangeSize, startY + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0m),
                    new DecimalPoint3D(startX + flangeSize, startY + frame.WindowInnerHeight + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0m),
                    new DecimalPoint3D(startX - offset + flangeSize, startY + flangeSize, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 1.5707963267949m, 5.0);

            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(startX + flangeSize, startY + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0m),
                    new DecimalPoint3D(startX + frame.FrameSpecification.WindowWidth + flangeSize, startY + flangeSize + frame.FrameSpecification.OuterFrameExtraHeight, 0m),
                    new DecimalPoint3D(startX + flangeSize, startY - offset + flangeSize, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 0, 5.0);
        }

        protected virtual void DrawOuterFrameDimensions(DxfBlock block, DxfDimensionStyle style, FrameModule frame)
        {
            // Measures the total outer frame height and width. The measure points are moved
            // OuterFrameCornerRadius along the other axis, and the lines sit 10 beyond the offset.
            var flangeSize = frame.FrameSpecification.FlangeSize;
            var offset = GetDimensionOffset(frame.FrameSpecification);
            decimal outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight);
            decimal outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX);

            //Y
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(X + frame.FrameSpecification.OuterFrameCornerRadius + flangeSize, Y + flangeSize, 0m),
                    new DecimalPoint3D(X + frame.FrameSpecification.OuterFrameCornerRadius + flangeSize, outerFrameHeight + flangeSize, 0m),
                    new DecimalPoint3D(X - offset - 10m + flangeSize, Y + flangeSize, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 1.5707963267949m, 5.0);

            //X
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(X + flangeSize, Y + frame.FrameSpecification.OuterFrameCornerRadius + flangeSize, 0m),
                    new DecimalPoint3D(outerFrameWidth + flangeSize, Y + frame.FrameSpecification.OuterFrameCornerRadius + flangeSize, 0m),
                    new DecimalPoint3D(X + flangeSize, Y - offset - 10m + flangeSize, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 0, 5.0);
        }

        protected virtual void DrawFlangeDimensions(DxfBlock block, DxfDimensionStyle style, FrameModule frame)
        {
            // Measures from the origin to the outer size plus twice the flange. Its lines sit 20
            // beyond the offset, outside the outer frame dimensions.
            var flangeSize = frame.FrameSpecification.FlangeSize;
            var offset = GetDimensionOffset(frame.FrameSpecification);
            var outerFrameHeight = FrameSizeCalculation.CalculateOuterFrameHeight(frame.FrameSpecification, frame.WindowCountX, frame.WindowCountY, frame.WindowInnerHeight) + (flangeSize * 2);
            var outerFrameWidth = FrameSizeCalculation.CalculateOuterFrameWidth(frame.FrameSpecification, frame.WindowCountX) + (flangeSize * 2);

            //Y
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(X, Y, 0m),
                    new DecimalPoint3D(X, outerFrameHeight, 0m),
                    new DecimalPoint3D(X - offset - 20m + flangeSize, Y, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 1.5707963267949m, 5.0);

            //X
            DrawerUtils.DrawDimension(block, style,
                    new DecimalPoint3D(X, Y, 0m),
                    new DecimalPoint3D(outerFrameWidth, Y, 0m),
                    new DecimalPoint3D(X, Y - offset - 20m + flangeSize, 0m),
                    GetTextSizeForDimension(frame), EntityColors.Red, 0, 5.0);
        }

    }
}
