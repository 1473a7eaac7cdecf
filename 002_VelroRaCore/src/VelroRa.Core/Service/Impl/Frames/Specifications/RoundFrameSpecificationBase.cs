/*
 * Base for round frame specifications: sets the round-frame maximum counts, a table of seven
 * window sizes and the round flag, and returns 0 for every corner radius and thickness member.
 * Unlike the rectangular base, its size entries carry no exact inner or end packing heights, so
 * those stay at the decimal default of 0. Subclass constructors run after this one and can add to
 * the setup, as RGPO does with IsOpen.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public abstract class RoundFrameSpecificationBase : FrameSpecificationBase
    {
        public RoundFrameSpecificationBase()
        {
            MaxWindowXCount = VelroRa.Core.Configuration.RoundFrameMaxWindowCountX;
            MaxWindowYCount = VelroRa.Core.Configuration.RoundFrameMaxWindowCountY;
            AvailableWindowSizes = CreateAvailableSizesForRoundFrame();
            // Set here, so every subclass is round without setting it itself.
            IsRound = true;
        }



        /// <summary>
        /// Entries are in ascending Value from 20 to 120; each Name is FrameHeightDescription, then
        /// " - ", then Value with " mm".
        /// </summary>
        private IFrameWindowSpecification[] CreateAvailableSizesForRoundFrame()
        {
            return new IFrameWindowSpecification[]
                       {
                           new WindowSpecification
                               {
                                   // The first two entries share description "50", so only Value
                                   // tells them apart.
                                   Name = "50 - 20 mm",
                                   Value = 20,
                                   FrameHeightDescription = "50"
                               },
                           new WindowSpecification
                               {
                                   Name = "50 - 30 mm",
                                   Value = 30,
                                   FrameHeightDescription = "50"
                               },
                            new WindowSpecification
                               {
                                   Name = "70 - 40 mm",
                                   Value = 40,
                                   FrameHeightDescription = "70"
                               },
                            new WindowSpecification
                               {
                                   Name = "100 - 60 mm",
                                   Value = 60,
                                   FrameHeightDescription = "100"
                               },
                             new WindowSpecification
                               {
                                   Name = "125 - 80 mm",
                                   Value = 80,
                                   FrameHeightDescription = "125"
                               },
                            new WindowSpecification
                               {
                                   Name = "150 - 90 mm",
                                   Value = 90,
                                   FrameHeightDescription = "150"
                               },
                             new WindowSpecification
                               {
                                   Name = "200 - 120 mm",
                                   Value = 120,
                                   FrameHeightDescription = "200"
                               },
                             
                           
                       };
        }

        /// <summary>
        /// All six dimension members return 0, so code using them on a round frame adds no corner
        /// radius or thickness.
        /// </summary>
        public decimal OuterFrameCornerRadius
        {
            get { return 0; }
        }

        public decimal InnerFrameThicknessHeightSingleWindow
        {
            get { return 0; }
        }

        public decimal InnerFrameThicknessHeightMultipleWindow
        {
            get { return 0; }
        }

        public decimal InnerFrameThicknessWidth
        {
            get { return 0; }
        }

        public decimal OuterFrameThicknessHeight
        {
            get { return 0; }
        }

        public decimal OuterFrameThicknessWidth
        {
            get { return 0; }
        }
    }
}
