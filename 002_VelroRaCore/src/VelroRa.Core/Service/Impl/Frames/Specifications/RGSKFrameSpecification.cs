/*
 * Rectangular frame specification with fixed thickness and corner values; RGSbtb inherits all of
 * them.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSKFrameSpecification : NormalFrameSpecificationBase, IFrameSpecification
    {
        public RGSKFrameSpecification()
        {

        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSK; }
        }

        public decimal OuterFrameCornerRadius
        {
            get { return 13; }
        }

        public decimal InnerFrameThicknessWidth
        {
            get { return 10; }
        }

        

        public decimal OuterFrameThicknessHeight
        {
            get { return 10; }
        }

        /// <summary>
        /// 12 here while the outer height is 10; RGS, RGSC and RGSR use 10 for both.
        /// </summary>
        public decimal OuterFrameThicknessWidth
        {
            get { return 12; }
        }

        /// <summary>
        /// Single- and multiple-window inner heights are both 10 in this class.
        /// </summary>
        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 10; }
        }

        public decimal InnerFrameThicknessHeightMultipleWindow
        {
            get { return 10; }
        }
    }
}
