/*
 * Rectangular frame specification with a 70 outer corner radius and 70 extra outer frame height;
 * thickness values match RGS.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSRFrameSpecification : NormalFrameSpecificationBase, IFrameSpecification
    {
        public RGSRFrameSpecification()
        {
            // Set after the base constructor has filled in counts and sizes.
            OuterFrameExtraHeight = 70;
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSR; }
        }

        public decimal OuterFrameCornerRadius
        {
            get { return 70; }
        }

        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 10; }
        }

        public decimal InnerFrameThicknessHeightMultipleWindow
        {
            // 20 against 10 for a single window, as in RGS.
            get { return 20; }
        }

        public decimal InnerFrameThicknessWidth
        {
            get { return 10; }
        }

        public decimal OuterFrameThicknessHeight
        {
            get { return 10; }
        }

        public decimal OuterFrameThicknessWidth
        {
            get { return 10; }
        }
    }
}
