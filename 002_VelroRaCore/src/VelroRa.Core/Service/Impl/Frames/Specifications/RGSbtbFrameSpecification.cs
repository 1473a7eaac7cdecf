/*
 * Takes every size and thickness value from RGSK and changes only the reported data type.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSbtbFrameSpecification : RGSKFrameSpecification
    {
        public RGSbtbFrameSpecification()
        {
        
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSbtb; }
        }
    }
}
