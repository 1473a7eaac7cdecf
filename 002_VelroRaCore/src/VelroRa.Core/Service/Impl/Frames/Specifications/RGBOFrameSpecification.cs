/*
 * Open variant of the RGB specification: keeps its flange size and thickness values and only adds
 * the open flag.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGBOFrameSpecification : RGBFrameSpecification
    {
        public RGBOFrameSpecification()
        {
            IsOpen = true;
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGBO; }
        }
    }
}
