/*
 * Frame data for drawing: window counts in X and Y, inner window height, frame type and its
 * specification.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public class FrameModule
    {
        public int WindowCountX { set; get; }
        public int WindowCountY { set; get; }
        public decimal WindowInnerHeight { set; get; }
        public FrameType Type { get; set; }
        public IFrameSpecification FrameSpecification { get; set; }
    }
}
