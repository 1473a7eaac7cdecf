/*
 * Open variant of RGS: keeps all RGS thicknesses and applies the open setup through
 * SetOpenFrameConfig.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSOFrameSpecification : RGSFrameSpecification
    {
        public RGSOFrameSpecification()
        {
            // RGBO and RGPO set IsOpen directly instead of calling this.
            SetOpenFrameConfig();
        }

    

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSO; }
        }
    }
}
