/*
 * Rectangular frame specification that adds a table of round-corner options. Each option pairs a
 * minimum window size with a corner radius and the end packing types allowed with it. Its own
 * outer corner radius is 0, and the inner height for multiple windows is 20 against 10 for one
 * window.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public class RGSCFrameSpecification : NormalFrameSpecificationBase, IFrameSpecification
    {
        public RGSCFrameSpecification()
        {

            // Three options in ascending order, radius 20, 40 and 60 at minimum sizes 0, 160 and
            // 220; 160 and 220 equal the Value of the 160 mm and 220 mm entries in the inherited
            // size table.
            AvailableRoundCornerSizes = new IFrameRoundCornerSpecification[]
                                            {
                                                new RoundCornerSpecification() 
                                                {
                                                    // Minimum 0 puts no size limit on the smallest
                                                    // radius; only this entry also allows the enum's
                                                    // default value besides PTG_120.
                                                    MinimumWindowsSize=0,
                                                    Radius=20,
                                                    AllowedEndpackingTypes = new[] { default(EndPackingType), EndPackingType.PTG_120 }
                                                },
                                                new RoundCornerSpecification() 
                                                {
                                                    MinimumWindowsSize=160,
                                                    Radius=40,
                                                    AllowedEndpackingTypes = new[] { EndPackingType.PTG_120 }
                                                },
                                                new RoundCornerSpecification() 
                                                {
                                                    MinimumWindowsSize=220,
                                                    Radius=60,
                                                    AllowedEndpackingTypes = new[] { EndPackingType.PTG_120 }
                                                }
                                         
                                            };
        }

        /// <summary>
        /// 0 here, where RGS, RGSK and RGB return 13.
        /// </summary>
        public decimal OuterFrameCornerRadius
        {
            get { return 0; }
        }

        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 10; }
        }

        /// <summary>
        /// Double the single-window value of 10, matching RGS and RGSR.
        /// </summary>
        public decimal InnerFrameThicknessHeightMultipleWindow
        {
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

        public override FrameDataType FrameDataType
        {
            get { return FrameDataType.RGSC; }
        }
    }
}
