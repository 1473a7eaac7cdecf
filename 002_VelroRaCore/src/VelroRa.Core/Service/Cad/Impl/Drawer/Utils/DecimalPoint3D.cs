/*
 * Wraps a WW.Math Point3D built from decimal X, Y and Z, each converted to double.
 */
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Drawer.Utils
{
    public class DecimalPoint3D
    {
        public Point3D Point { get; private set; }

        public DecimalPoint3D(decimal x, decimal y, decimal z)
        {
            Point = new Point3D((double)x, (double)y, (double)z);
        }

    }
}
