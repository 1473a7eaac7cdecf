/*
 * Base for the rectangular frame specifications: sets the maximum window counts from configuration
 * and the four available window sizes. Each instance builds its own copy of the size table, and
 * because this constructor runs before a subclass constructor body, subclasses can override any of
 * these values afterwards.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public abstract class NormalFrameSpecificationBase : FrameSpecificationBase
    {
        public NormalFrameSpecificationBase()
        {
            MaxWindowXCount = VelroRa.Core.Configuration.NormalFrameMaxWindowCountX;
            MaxWindowYCount = VelroRa.Core.Configuration.NormalFrameMaxWindowCountY;
            AvailableWindowSizes = CreateAvailableSizesForNormalFrame();
        }



        /// <summary>
        /// Entries are in ascending Value, 60 apart; each Name is FrameHeightDescription, then " -
        /// ", then Value with " mm".
        /// </summary>
        private IFrameWindowSpecification[] CreateAvailableSizesForNormalFrame()
        {
            return new IFrameWindowSpecification[]
                       {
                           new WindowSpecification
                               {
                                   // ExactWindowInnerHeight grows by 58.5 from one entry to the
                                   // next while ExactEndPackingHeight drops by 1.5, so a new entry
                                   // should keep those steps if it continues the series.
                                   Name = "2 - 100 mm",
                                   Value = 100,
                                   ExactWindowInnerHeight = 101,
                                   FrameHeightDescription = "2",
                                   ExactEndPackingHeight = 41
                               },
                           new WindowSpecification
                               {
                                   Name = "4 - 160 mm",
                                   Value = 160,
                                   ExactWindowInnerHeight = 159.5M,
                                   FrameHeightDescription = "4",
                                   ExactEndPackingHeight = 39.5M
                               },
                           new WindowSpecification
                               {
                                   Name = "6 - 220 mm",
                                   Value = 220,
                                   ExactWindowInnerHeight = 218.0M,
                                   FrameHeightDescription = "6",
                                   ExactEndPackingHeight = 38M
                               },
                           new WindowSpecification
                               {
                                   Name = "8 - 280 mm",
                                   Value = 280,
                                   ExactWindowInnerHeight = 276.5M,
                                   FrameHeightDescription = "8",
                                   ExactEndPackingHeight = 36.5M
                               }
                       };
        }
    }
}
