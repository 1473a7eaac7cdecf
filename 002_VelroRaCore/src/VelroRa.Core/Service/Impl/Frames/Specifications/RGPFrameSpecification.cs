/*
 * Round frame specification that takes all sizes, counts and zero thickness values from its base
 * class.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGPFrameSpecification : RoundFrameSpecificationBase, IFrameSpecification
    {
        public RGPFrameSpecification()
        {
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGP; }
        }
    }
}
