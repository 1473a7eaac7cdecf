/*
 * Wraps a WW.Math Point2D built from decimal coordinates, each converted to double.
 */
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Drawer.Utils
{
    public class DecimalPoint2D
    {
        public Point2D Point { get; private set; }

        public DecimalPoint2D(decimal x, decimal y)
        {
            Point = new Point2D((double)x, (double)y);
        }
    }
}
