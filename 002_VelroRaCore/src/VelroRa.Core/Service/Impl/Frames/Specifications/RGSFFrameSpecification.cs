/*
 * RGS variant that changes only the flange values and the data type, keeping every RGS thickness.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSFFrameSpecification : RGSFrameSpecification
    {
        public RGSFFrameSpecification()
        {
            // Set after the RGS constructor has run, so these values win over anything set there
            // or in the base.
            FlangeSize = 60;
            FlangeRadius = 6;
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSF; }
        }
    }
}
