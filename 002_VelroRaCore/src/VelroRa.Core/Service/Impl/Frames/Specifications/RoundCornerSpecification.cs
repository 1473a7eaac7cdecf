/*
 * Rounded-corner option: a radius, the minimum window size it needs, and the end packing types it
 * allows.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RoundCornerSpecification : IFrameRoundCornerSpecification
    {
        public int Radius { get; set; }
        public int MinimumWindowsSize { get; set; }
        public EndPackingType[] AllowedEndpackingTypes { get; set; }
    }
}
