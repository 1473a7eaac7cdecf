// Stand-in for WW.Cad (WW.Cad.Base, WW.Collections.Generic, WW.Drawing): cloning interface, vertex list and bitmap wrapper; only the members VelroRa calls.
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.Model;

namespace WW.Cad.Base
{
    public interface IGraphCloneable
    {
        IGraphCloneable Clone(CloneContext context);
    }
}

namespace WW.Collections.Generic
{
    public class DxfList<T> : List<T>
    {
        public void AddRange(params T[] items)
        {
            base.AddRange(items);
        }

        internal DxfList<T> Copy()
        {
            var l = new DxfList<T>();
            l.AddRange((IEnumerable<T>)this);
            return l;
        }
    }
}

namespace WW.Drawing
{
    public interface IBitmap
    {
    }

    public class GdiBitmap : IBitmap
    {
        public GdiBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; }
    }
}
