/*
 * Settable implementation of a window size entry; decimals that are not set stay 0, as in the
 * round frame table.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class WindowSpecification : IFrameWindowSpecification
    {
        public string Name { get; set; }

        public int Value { get; set; }

        public decimal ExactWindowInnerHeight { get; set; }

        public decimal ExactEndPackingHeight { get; set; }
        
        public string FrameHeightDescription { get; set; }
    }
}
