/*
 * Reads the flags of a CornerType value, either one corner at a time or as a side that has at
 * least one of its two corners.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Extension
{
    public static class CornerTypeExtension
    {
        /// <summary>
        /// Bitwise test, so it holds whenever this flag is present, whatever other flags are
        /// combined with it.
        /// </summary>
        public static bool HasTopLeftCorner(this CornerType corner)
        {
            return (corner & CornerType.TOP_LEFT_CORNER) != 0;
        }


        public static bool HasTopRightCorner(this CornerType corner)
        {
            return (corner & CornerType.TOP_RIGHT_CORNER) != 0;
        }

        public static bool HasBottomLeftCorner(this CornerType corner)
        {
            return (corner & CornerType.BOTTOM_LEFT_CORNER) != 0;
        }

        public static bool HasBottomRightCorner(this CornerType corner)
        {
            return (corner & CornerType.BOTTOM_RIGHT_CORNER) != 0;
        }

        /// <summary>
        /// True if either bottom corner is present; the side helpers below follow the same
        /// either-corner rule.
        /// </summary>
        public static bool HasBottomCorner(this CornerType corner)
        {
            return corner.HasBottomRightCorner() || corner.HasBottomLeftCorner();
        }

        public static bool HasTopCorner(this CornerType corner)
        {
            return corner.HasTopLeftCorner() || corner.HasTopRightCorner();
        }

        public static bool HasLeftCorner(this CornerType corner)
        {
            return corner.HasTopLeftCorner() || corner.HasBottomLeftCorner();
        }
    }
}
