/*
 * Rectangular frame specification whose thickness and corner values are fixed constants and whose
 * flange size is set in the constructor, after the base has set counts and sizes.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGBFrameSpecification : NormalFrameSpecificationBase, IFrameSpecification
    {
        public RGBFrameSpecification()
        {
            // Runs after the base constructor, so RGBO, which derives from this class, keeps this
            // flange size too.
            FlangeSize = 54;
        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGB; }
        }

        public decimal OuterFrameCornerRadius
        {
            get { return 13; }
        }

        /// <summary>
        /// Single- and multiple-window inner heights are both 10 here, whereas RGS uses 20 for
        /// multiple windows.
        /// </summary>
        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 10; }
        }

        public decimal InnerFrameThicknessHeightMultipleWindow
        {
            get { return 10; }
        }

        public decimal OuterFrameThicknessHeight
        {
            get { return 6; }
        }

        public decimal OuterFrameThicknessWidth
        {
            get { return 6; }
        }

        public decimal InnerFrameThicknessWidth
        {
            get { return 10; }
        }
    }
}
