/*
 * Serves as the base for module drawers and places a module's number as white text whose size and
 * padding depend on the content's smaller dimension. CalculateNumberSize and CalculatePadding
 * share the same thresholds: either side at most 5 picks the XS values, at most 10 picks the S
 * values, and otherwise the defaults apply. One DrawNumber overload anchors the text inside the
 * module's X, Y corner. The other anchors it beside a given point, on a side chosen by flags. A
 * module without a number gets an empty string.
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

namespace VelroRa.Core.Service.Cad.Impl.Drawer
{
    public abstract class Drawer
    {
        /// <summary>
        /// The padding tiers, paired with the size tiers below; the two sets must stay in step with
        /// the thresholds shared by both Calculate methods.
        /// </summary>
        private static readonly decimal NUMBER_PADDING_DEFAULT = 2m;
        private static readonly decimal NUMBER_PADDING_S = 1m;
        private static readonly decimal NUMBER_PADDING_XS = 0.5m;

        private static readonly decimal NUMBER_SIZE_DEFAULT = 5m;
        private static readonly decimal NUMBER_SIZE_S = 3m;
        private static readonly decimal NUMBER_SIZE_XS = 1m;

        protected void DrawNumber(DxfBlock block, ICadModule module, decimal contentWidth, decimal contentHeight, decimal x, decimal y, bool rightSide, bool top)
        {
            var padding = CalculatePadding(contentWidth, contentHeight);
            var numberSize = CalculateNumberSize(contentWidth, contentHeight);

            var number = module.Number != null ? module.Number.Value.ToString() : "";
            // Trace with x 100, y 50, size 5, padding 2. With rightSide and not top, the text
            // lands at (93, 43). With neither flag it lands at (102, 43). When top is set, y
            // becomes 52.
            DrawerUtils.DrawText(block, number, new DecimalPoint3D(x - ((rightSide) ? (numberSize + padding) : -padding), y - ((top) ? -padding : (numberSize + padding)), 0), numberSize, EntityColors.White);
        }

        protected void DrawNumber(DxfBlock block, ICadModule module, decimal contentWidth, decimal contentHeight)
        {
            var number = module.Number != null ? module.Number.Value.ToString() : "";
            // Text sits one padding step in from the module's X and Y on both axes.
            DrawerUtils.DrawText(block, number, new DecimalPoint3D(module.X + CalculatePadding(contentWidth, contentHeight), module.Y + CalculatePadding(contentWidth, contentHeight), 0), CalculateNumberSize(contentWidth, contentHeight), EntityColors.White);
        }

        protected decimal CalculateNumberSize(decimal width, decimal height)
        {
            // The smaller side decides the tier. For example, 40x4 gives size 1, 8x20 gives size 3
            // and 12x12 gives size 5.
            if (width <= 5 || height <= 5)
            {
                return Drawer.NUMBER_SIZE_XS;
            }
            else if (width <= 10 || height <= 10)
            {
                return Drawer.NUMBER_SIZE_S;
            }
            else
            {
                return Drawer.NUMBER_SIZE_DEFAULT;
            }
        }

        protected decimal CalculatePadding(decimal width, decimal height)
        {
            // These must use the same thresholds as CalculateNumberSize so that padding and size
            // change tier together.
            if (width <= 5 || height <= 5)
            {
                return Drawer.NUMBER_PADDING_XS;
            }
            else if (width <= 10 || height <= 10)
            {
                return Drawer.NUMBER_PADDING_S;
            }
            else
            {
                return Drawer.NUMBER_PADDING_DEFAULT;
            }
        }
    }
}
