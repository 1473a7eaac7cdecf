/*
 * Tests whether modules overlap rectangular areas given in grid units, and searches a window for
 * the first free vertical slot. Module X and Y are stored as logical coordinates and divided by
 * LOGICAL_COORD before they are compared; widths, heights and area bounds are already in grid
 * units.
 */
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Helper
{
    public static class WindowHelper
    {
        public static bool IsModuleInArea(ICableModule cableModule, int areaLeft, int areaTop, int width, int height)
        {
            var top = cableModule.Y / Configuration.LOGICAL_COORD;
            var left = cableModule.X / Configuration.LOGICAL_COORD;
            var right = left + cableModule.Width;
            var bottom = top + cableModule.Height;

            var areaRight = areaLeft + width;
            var areaDown = areaTop + height;

            // Rows overlap when the module covers the whole area span or either module edge lies
            // strictly inside it. Edges that only touch do not count: module rows 0 to 5 and area
            // rows 5 to 10 do not overlap.
            var bInRowBounds = ((top <= areaTop && bottom >= areaDown) ||
                                (top > areaTop && top < areaDown) ||
                                (bottom > areaTop && bottom < areaDown));

            var bInColBounds = ((left <= areaLeft && right >= areaRight) ||
                                (left > areaLeft && left < areaRight) ||
                                (right > areaLeft && right < areaRight));
            return bInRowBounds && bInColBounds;
        }

        public static bool IsModulesInArea(IList<ICableModule> cableModules, int areaLeft, int areaTop, int width, int height)
        {
            return cableModules.Any(c => IsModuleInArea(c, areaLeft, areaTop, width, height));
        }

        public static bool IsModulesInArea(IList<ICableModule> cableModules, ICableModule module)
        {
            // Converts the given module's logical position to grid units so it can serve as the
            // area.
            return cableModules.Any(c => IsModuleInArea(c, module.X / Configuration.LOGICAL_COORD, module.Y / Configuration.LOGICAL_COORD, module.Width, module.Height));
        }

        public static int? FindFirstAvailableSpaceFromTop(Window window, IList<ICableModule> existingModules, int newModuleHeigt, int offSetFromTop)
        {
            int top = Configuration.GRID_HEIGHT / Configuration.LOGICAL_COORD;
            // Last start row that still fits. For example, Top 0, Bottom 1000 and height 10 give 5
            // + 900 / 10 - 10 = 85.
            int bottom = top + -newModuleHeigt + ((window.Bottom - window.Top - (Configuration.GRID_HEIGHT*2)) / Configuration.LOGICAL_COORD);
            int verticalJump = Configuration.GRID_HEIGHT / Configuration.LOGICAL_COORD;
            int left = Configuration.GRID_WIDTH / Configuration.LOGICAL_COORD;
            // Moves down one grid cell at a time from just inside the top wall, testing the full
            // window width each time. Returns the first free top in grid units, or null when
            // nothing fits, which includes a module taller than the window.
            for (; top <= bottom; top += verticalJump)
            {
                if (!IsModulesInArea(existingModules, left, top, window.Frame.FrameType.WindowWidth, newModuleHeigt))
                {
                    return top; // found the top
                }
            }
            return null;
        }
    }
}
