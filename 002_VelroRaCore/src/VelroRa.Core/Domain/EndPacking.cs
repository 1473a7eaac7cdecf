/*
 * An end packing module that spans its frame's window width at a fixed height of 40. It reports
 * rounded corners only while it is placed in a window, which it checks through
 * RoundedCornerHelper. Its unique key is the frame type's end packing value in upper case. Frame
 * must be set before Width or UniqueTypeKey is read.
 */
using VelroRa.Core.Helper;

namespace VelroRa.Core.Domain
{
    public class EndPacking : ModuleBase, ICableModule, ISupportRoundCorner
    {
        public int Width
        {
            get { return Frame.FrameType.WindowWidth; }
        }

        public int Height
        {
            get { return 40; }
        }

        public override DomainType DomainType
        {
            get { return DomainType.EndPacking; }
        }

        public CornerType GetRoundedCorners()
        {
            if (Window != null)
            {
                return RoundedCornerHelper.GetRoundedCornersForRectangle(Window, X, Y, Width, Height);
            }
            return CornerType.NONE;
        }

        public bool HasRoundCorner()
        {
            // Any corner flag at all counts as a round corner.
            return !Equals(GetRoundedCorners(), CornerType.NONE);
        }

        public int Index { get; set; }

        public string TreeViewName
        {
            get { return "Endpacking No. " + Index; }
        }

        public decimal Diameter
        {
            get { return 0; }
        }

        public override string UniqueTypeKey
        {
            get { return Frame.FrameType.EndPacking.ToString().ToUpper(); }
        }
    }
}
