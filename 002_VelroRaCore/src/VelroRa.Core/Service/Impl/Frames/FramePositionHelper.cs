/*
 * Moves cables out of their windows into a diagonal stack that starts at the configured position
 * for new objects.
 */
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames
{
    public static class FramePositionHelper
    {
        public static void OrganizeUnplacedCables(Frame frame)
        {
            // The filter is lazy; ToList below evaluates it once, before the positions change.
            var unpositionedCables = frame.Cables.Where(c => c.UnPlaced);
            PositionCablesOutsideFrame(frame, unpositionedCables.Cast<ModuleBase>().ToList());
        }
        
        /// <summary>
        /// Each cable is detached from its window and placed 30 further along X and 50 further
        /// along Y than the one before. For example, the third cable lands at (left + 60, top +
        /// 100).
        /// </summary>
        public static void PositionCablesOutsideFrame(Frame frame, IList<ModuleBase> cables)
        {
            var x = VelroRa.Core.Configuration.NEW_OBJECT_LEFT;
            var y = VelroRa.Core.Configuration.NEW_OBJECT_TOP;
            const int yblock = 50;
            const int xblock = 30;

            foreach(var cable in cables)
            {
                cable.X = x;
                cable.Y = y;
                cable.Window = null;
                y += yblock;
                x += xblock;
            }
        }
    }
}
