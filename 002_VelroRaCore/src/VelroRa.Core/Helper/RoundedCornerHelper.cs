/*
 * Decides which corners of a window, or of a rectangle inside a window, should be drawn rounded,
 * and returns them as CornerType flags. Both methods return NONE unless the frame specification
 * has round corners. Otherwise they set a flag for each outer edge the window or rectangle
 * touches, then combine the flags in pairs, so a corner is rounded only when both of its sides lie
 * on the frame's outer border. GetRoundedCornersForWindow uses window indices alone;
 * GetRoundedCornersForRectangle also needs the rectangle to sit exactly against the window's inner
 * edge, and EndPacking calls it.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Helper
{
    public static class RoundedCornerHelper
    {
       /// <summary>
       /// Indices start at zero. In a 3 by 2 grid, window (0,0) gets only TOP_LEFT and window (2,1)
       /// gets only BOTTOM_RIGHT; in a 1 by 1 frame all four corners are set.
       /// </summary>
       public static CornerType  GetRoundedCornersForWindow(IFrameSpecification frameType, int windowIndexX, int windowIndexY, int frameWindowCountX, int frameWindowCountY)
       {
                if (!frameType.HasRoundCorners)
                {
                    return CornerType.NONE;
                }
                var hasLeftFrameCorner = false;
                var hasRightFrameCorner = false;
                var hasTopFrameCorner = false;
                var hasBottomFrameCorner = false;

                if (windowIndexY == 0) //first row
                {
                    hasTopFrameCorner = true;
                }
                if (windowIndexY == (frameWindowCountY - 1)) //last row
                {
                    hasBottomFrameCorner = true;
                }
                if (windowIndexX == 0) // does not have any other windows to the left
                {
                    hasLeftFrameCorner = true;
                }
                if (windowIndexX == (frameWindowCountX - 1)) // does not have any other windows to the right
                {
                    hasRightFrameCorner = true;
                }
                // Flags are combined with |=, so one result can carry several corners at once.
                var type = CornerType.NONE;
                if (hasTopFrameCorner)
                {
                    if (hasLeftFrameCorner)
                    {
                        type |= CornerType.TOP_LEFT_CORNER;
                    }
                }
                if (hasTopFrameCorner)
                {
                    if (hasRightFrameCorner)
                    {
                        type |= CornerType.TOP_RIGHT_CORNER;
                    }
                }
                if (hasBottomFrameCorner)
                {
                    if (hasLeftFrameCorner)
                    {
                        type |= CornerType.BOTTOM_LEFT_CORNER;
                    }
                }
                if (hasBottomFrameCorner)
                {
                    if (hasRightFrameCorner)
                    {
                        type |= CornerType.BOTTOM_RIGHT_CORNER;
                    }
                }
              
                return type;
            
        }

        /// <summary>
        /// lngX and lngY are logical coordinates, while lngWidth and lngHeight are in grid units;
        /// that is why the size is multiplied by 10, the value of LOGICAL_COORD, before it is
        /// compared with the right and bottom edges. The 50 equals Configuration.INNERWALL_SIZE.
        /// </summary>
        public static CornerType GetRoundedCornersForRectangle(Window window, int lngX, int lngY, int lngWidth, int lngHeight)
        {
            // window must not be null and must have a Frame; EndPacking checks Window before
            // calling.
            if (!window.Frame.FrameSpecification.HasRoundCorners)
            {
                return CornerType.NONE;
            }
            var hasLeftFrameCorner = false;
            var hasRightFrameCorner = false;
            var hasTopFrameCorner = false;
            var hasBottomFrameCorner = false;

            // The edges must match exactly: for a window whose Top is 400, only lngY 450 counts as
            // touching the top.
            if (window.IndexY == 0 && window.Top + 50 == lngY) //fits with first row and top is on outer border
            {
                hasTopFrameCorner = true;
            }
            // For example, with window Bottom 1000 and height 40, lngY must be 550, because 550 +
            // 400 = 1000 - 50.
            if (window.IndexY == (window.Frame.WindowCountY - 1) && window.Bottom - 50 == lngY + (lngHeight * 10)) //fits with last row and bottome is on outer border
            {
                hasBottomFrameCorner = true;
            }
            if (window.IndexX == 0 && window.Left + 50 == lngX) // fits with first row and left is on outer border
            {
                hasLeftFrameCorner = true;
            }
            // For example, with window Right 1600 and width 30, lngX + 300 must equal 1550, so
            // lngX must be 1250.
            if (window.IndexX == (window.Frame.WindowCountX - 1) && window.Right - 50 == lngX + (lngWidth * 10)) // fits with last row and right is on outer border
            {
                hasRightFrameCorner = true;
            }
            var type = CornerType.NONE;
            if (hasTopFrameCorner)
            {
                if (hasLeftFrameCorner)
                {
                    type |= CornerType.TOP_LEFT_CORNER;
                }
            }
            if (hasTopFrameCorner)
            {
                if (hasRightFrameCorner)
                {
                    type |= CornerType.TOP_RIGHT_CORNER;
                }
            }
            if (hasBottomFrameCorner)
            {
                if (hasLeftFrameCorner)
                {
                    type |= CornerType.BOTTOM_LEFT_CORNER;
                }
            }
            if (hasBottomFrameCorner)
            {
                if (hasRightFrameCorner)
                {
                    type |= CornerType.BOTTOM_RIGHT_CORNER;
                }
            }

            return type;
        }
    }  
}
