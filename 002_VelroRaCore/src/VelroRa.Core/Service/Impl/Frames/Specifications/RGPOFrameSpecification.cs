/*
 * Open round frame specification; it sets IsRound, which the base constructor already sets, and
 * adds IsOpen.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGPOFrameSpecification : RoundFrameSpecificationBase, IFrameSpecification
    {
        public RGPOFrameSpecification()
        {
            IsRound = true;
            IsOpen = true;
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGPO; }
        }
    }
}
