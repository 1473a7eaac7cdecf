using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames
{
    public static class FrameSizeCalculation
    {
        /// <summary>
        /// Calculates the total height of the frame
        /// </summary>
        /// <param name="windowCountX"></param>
        /// <param name="windowCountY"></param>
        /// <param name="windowHeight"></param>
        /// <returns></returns>
        public static decimal CalculateOuterFrameHeight(IFrameSpecification specification, int windowCountX,
                                                        int windowCountY, decimal windowHeight)
        {
            var verticalThicknessHeight = GetInnerFrameThicknessHeight(specification, windowCountX);

            return specification.OuterFrameExtraHeight*2
                   + specification.OuterFrameThicknessHeight*2
                   + windowCountY*windowHeight
                   + verticalThicknessHeight*(windowCountY - 1);
        }

        private static decimal GetInnerFrameThicknessHeight(IFrameSpecification specification, int windowCountX)
        {
            return ((windowCountX > 1)
                                               ? specification.InnerFrameThicknessHeightMultipleWindow
                                               : specification.InnerFrameThicknessHeightSingleWindow);
        }

        /// <summary>
        /// Calculates the total width of the frame
        /// </summary>
        /// <param name="windowCountX">The amount of windows in the X asix</param>
        /// <returns></returns>
        public static decimal CalculateOuterFrameWidth(IFrameSpecification specification, int windowCountX)
        {
            return
                specification.OuterFrameThicknessWidth*2
                + specification.InnerFrameThicknessWidth*(windowCountX - 1)
                + specification.WindowWidth*windowCountX;
        }

        public static decimal CalculateOuterFrameWidthIncludingFlange(IFrameSpecification specification, int windowCountX)
        {
            return CalculateOuterFrameWidth(specification, windowCountX) + (2 * specification.FlangeSize);
        }

        public static decimal CalculateOuterFrameHeightIncludingFlange(IFrameSpecification specification, int windowCountX, int windowCountY,decimal windowHeight)
        {
            return CalculateOuterFrameHeight(specification, windowCountX, windowCountY, windowHeight) + (specification.FlangeSize*2);
        }

        /// <summary>
        /// Calculates the top-left X position the window
        /// </summary>
        /// <param name="specification">The frame's properties </param>
        /// <param name="window">the window index to calculate</param>
        /// <returns>The X start position of the specified window</returns>
        public static decimal CalculateWindowOffsetX(IFrameSpecification specification, int window)
        {
            return CalculateWindowXStartingPoint(specification, window) + (decimal)0.25;
        }

        /// <summary>
        /// Calculates the top-left y position the window
        /// </summary>
        /// <param name="specification">The frame's properties </param>
        /// <param name="window">the window index to calculate</param>
        /// <returns>The Y start position of the specified window</returns>
        public static decimal CalculateWindowOffsetY(IFrameSpecification specification, int window, int windowCountX,
                                                     decimal windowHeight)
        {
            return CalculateWindowYStartingPoint(specification, window, windowCountX, windowHeight);
        }

        /// <summary>
        /// The Startng point in mm of the window
        /// </summary>
        /// <param name="specification">The frame's properties </param>
        /// <param name="window">the window index to calculate</param>
        /// <returns>The X start position of the specified window</returns>
        public static decimal CalculateWindowXStartingPoint(IFrameSpecification specification, int window)
        {
            return specification.OuterFrameThicknessWidth
                   + (window - 1)*(specification.InnerFrameThicknessWidth + specification.WindowWidth)
                   + specification.FlangeSize; //Space for outer flange
        }

        /// <summary>
        /// The Starting Y in mm of the window
        /// </summary>
        /// <param name="specification">The frame's properties </param>
        /// <param name="window">the window index to calculate</param>
        /// <returns>The Y start position of the specified window</returns>
        public static decimal CalculateWindowYStartingPoint(IFrameSpecification specification, int window,
                                                            int windowCountX, decimal windowHeight)
        {
            var verticalThicknessHeight = GetInnerFrameThicknessHeight(specification, windowCountX);

            return specification.OuterFrameExtraHeight
                   + specification.OuterFrameThicknessHeight
                   + (verticalThicknessHeight + windowHeight)*(window - 1)
                   + specification.FlangeSize; //Space for outer flange
        }
    }
}
