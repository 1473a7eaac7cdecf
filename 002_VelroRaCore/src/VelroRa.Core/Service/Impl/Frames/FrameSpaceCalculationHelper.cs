/*
 * Computes window free-space heights in millimetres. The base value is FreeSpacePercent of the
 * window size minus the end packing height, rounded to a last digit of 0 or 5. For frames with
 * rounded corners, a strategy chosen by corner radius gives a height h. Each corner then removes
 * cr² - h², and each top corner band removes radius times window width. That area, divided by 120,
 * is taken off the height. Reserved top space depends on round frames, top corners and end packing
 * type.
 */
using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Extension;
using VelroRa.Core.Service.Impl.Frames.Strategy;

namespace VelroRa.Core.Service.Impl.Frames
{
    internal static class FrameSpaceCalculationHelper
    {
        public static int GetFreeSpaceHeightForNormalWindow(Frame frame)
        {
            // For example, 10 percent of (120 - 0) gives 12, which is rounded to 10.
            var freeSpace = Convert.ToInt32((frame.FreeSpacePercent / 100.0) * (frame.FrameType.WindowSize - frame.FrameType.EndPackingHeightMilimeters));
            return RoundFreeSpaceHeigth(freeSpace);
        }

        /// <summary>
        /// Rounds on the last decimal digit: 0 to 2 round down to 0, 3 to 5 round up to 5, and 6 to
        /// 9 round up to the next ten. For example, 42 becomes 40, 43 becomes 45 and 47 becomes 50.
        /// </summary>
        public static int RoundFreeSpaceHeigth(int lngFreeSpace)
        {
            string freeSpaceMM = lngFreeSpace.ToString();

            var lastCharacter = int.Parse(freeSpaceMM.Substring(freeSpaceMM.Length - 1, 1));

            if (lastCharacter <= 2)
            {
                lngFreeSpace -= lastCharacter;
            }
            else if (lastCharacter >= 3 && lastCharacter <= 5)
            {
                lngFreeSpace += 5 - lastCharacter;
            }
            else
            {
                lngFreeSpace += 10 - lastCharacter;
            }

            return lngFreeSpace;
        }


        public static int GetRemovedAreaForRoundedCorners(Frame frame)
        {
            if (!frame.FrameSpecification.HasRoundCorners)
                return 0;

            var strategy = RoundedCornersStrategyFactory.GetStrategy(frame.FrameType.CornerRadius);

            // Only two corners count when the radius is 20 with STG_1 end packing; otherwise four
            // do.
            var numberOfCorners = (frame.FrameType.CornerRadius == 20 && frame.FrameType.EndPacking == EndPackingType.STG_1) ? 2 : 4;
                                  
            var cr = frame.FrameType.CornerRadius;
            var h = strategy.AdditionalSpareBlockHeight;

            // Pythagoras theorem
            var removedSpaceForRoundedCorner = cr*cr - h*h;
            return numberOfCorners*removedSpaceForRoundedCorner;
        }


        /// <summary>
        /// Roof / Spare block needs to be filled.
        /// In case of rounded corners, we need to fill the remaining rectangle
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public static int GetReservedTopSpaceForWindow(Window window)
        {
            const int reservedTopSpace = 40;

            window.GetRoundedCornersForWindow();

            // Round frames reserve no top space.
            if (window.Frame.FrameSpecification.IsRound)
                return 0;

            // With a top rounded corner, the reserve is 40 for radius 20 with STG_1, the radius
            // plus 40 for PTG_120, and otherwise the radius alone. Without a top rounded corner,
            // the reserve is always 40.
            if (window.Frame.FrameSpecification.HasRoundCorners && window.HasRoundedCorner() &&
                window
                    .GetRoundedCornersForWindow().HasTopCorner())
            {
                // Rounded corners
                if (window.Frame.FrameType.CornerRadius == 20 && window.Frame.FrameType.EndPacking == EndPackingType.STG_1)
                {
                    // radius 20, PacPlaten
                    return 40;// radius 20
                }
                else if (window.Frame.FrameType.EndPacking == EndPackingType.PTG_120)
                {
                    // One row for corner plate, one is reserved top space by end packing
                    return window.Frame.FrameType.CornerRadius + reservedTopSpace;
                }
                
                return window.Frame.FrameType.CornerRadius;
            }

            return reservedTopSpace;
        }

        /// <summary>
        /// Without rounded corners, the result equals GetFreeSpaceHeightForNormalWindow. Otherwise,
        /// each bottom corner removes cr² - h². The top band removes radius times window width
        /// once, whether there are one or two top corners. Radius 20 with STG_1 skips the top band.
        /// </summary>
        public static int GetRemainingFreeSpaceHeightForWindow(Window window)
        {
            var freeSpace = Convert.ToInt32((window.Frame.FreeSpacePercent / 100.0) *
                                            (window.Frame.FrameType.WindowSize - window.Frame.FrameType.EndPackingHeightMilimeters));

            if (!window.HasRoundedCorner())
            {
                // No round corners
                return RoundFreeSpaceHeigth(freeSpace);
            }

            var corners = window.GetRoundedCornersForWindow();

            var strategy = RoundedCornersStrategyFactory.GetStrategy(window.Frame.FrameType.CornerRadius);

            var cr = window.Frame.FrameType.CornerRadius;
            var h = strategy.AdditionalSpareBlockHeight;

            // Pythagoras theorem
            var removedSpaceForRoundedCorner = cr*cr - h*h;

            var removedSpace = 0;
            if (corners.HasBottomLeftCorner() || corners.HasBottomRightCorner())
            {
                removedSpace += corners.HasBottomLeftCorner() ? removedSpaceForRoundedCorner : 0;
                removedSpace += corners.HasBottomRightCorner() ? removedSpaceForRoundedCorner : 0;
            }

            if ((corners.HasTopLeftCorner() || corners.HasTopRightCorner()))
            {
                // Radius20 and pacPlaten has already been reserved
                if (window.Frame.FrameType.CornerRadius != 20 || window.Frame.FrameType.EndPacking != EndPackingType.STG_1)
                    removedSpace += window.Frame.FrameType.CornerRadius*window.Frame.FrameType.WindowWidth;
            }

            // Integer division turns the area into a height and truncates it. For example, 2400
            // removes 20 mm and 2450 removes 20 as well.
            freeSpace -= removedSpace/120;

            // The result is clamped so corner losses never give a negative height.
            if (freeSpace <= 0)
                return 0;

            return RoundFreeSpaceHeigth(freeSpace);
        }
    }
}
