/*
 * Standard rectangular frame specification: the base supplies counts and sizes, and these members
 * return fixed thickness and corner values.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSFrameSpecification : NormalFrameSpecificationBase, IFrameSpecification
    {
        public RGSFrameSpecification()
        {

        }

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGS; }
        }

        /// <summary>
        /// 13, shared with RGSK and RGB, while RGSC returns 0 and RGSR 70.
        /// </summary>
        public decimal OuterFrameCornerRadius
        {
            get { return 13; }
        }

        public decimal InnerFrameThicknessWidth
        {
            get { return 10; }
        }

        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 10; }
        }

        /// <summary>
        /// 20 against 10 for a single window; the RGSO and RGSF subclasses inherit both values.
        /// </summary>
        public decimal InnerFrameThicknessHeightMultipleWindow
        {
            get { return 20; }
        }

        public decimal OuterFrameThicknessHeight
        {
            get { return 10; }
        }

        public decimal OuterFrameThicknessWidth
        {
            get { return 10; }
        }

        private const decimal FrameThickness = 10;


    }
}
