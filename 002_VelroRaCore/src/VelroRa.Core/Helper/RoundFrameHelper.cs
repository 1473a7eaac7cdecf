/*
 * Computes round-frame drawing geometry from a FrameType: the offset padded up to the grid step,
 * the image size and a resource key.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Helper
{
    public static class RoundFrameHelper
    {
        public static int GetWindowOffset(FrameType frameType)
        {
            return frameType.RoundFrameOffset + GetGridOffset(frameType);
        }

        public static int GetGridOffset(FrameType frameType)
        {
            var offset = frameType.RoundFrameOffset;
            // The grid step is GRID_WIDTH / LOGICAL_COORD = 5. An offset of 12 leaves 2, so 3 is
            // added to reach 15; a multiple of 5 adds nothing.
            var mod = offset % (Configuration.GRID_WIDTH / Configuration.LOGICAL_COORD);
            if (mod == 0)
            {
                return 0;
            }
            else
            {
                return (Configuration.GRID_WIDTH / Configuration.LOGICAL_COORD) - mod;
            }
        }

        public static int GetWindowImageSize(FrameType frameType)
        {
            // The offset on both sides plus the window; for example, offset 10 and window size 100
            // give 120.
            return frameType.RoundFrameOffset * 2 + frameType.WindowSize;
        }

        public static string GetResourceKey(FrameType frameType)
        {
            return "RGP_" + frameType.FrameSize + "_" + frameType.WindowSize;
        }
    }
}
