/*
 * Read-only description of a frame type. It gives the name and type code, the most windows across
 * and down, and the window sizes and round-corner options offered. It also has shape flags for
 * round, open, flanged and round-cornered, plus decimal frame thicknesses and flange sizes. Inner
 * height thickness differs for single and multiple windows.
 */
namespace VelroRa.Core.Domain {
  public interface IFrameSpecification {
		string Name { get; }
		FrameDataType FrameDataType { get; }
		int MaxWindowXCount {get;}
		int MaxWindowYCount {get;}
		bool IsRound {get;}
		IFrameWindowSpecification[ ] AvailableWindowSizes { get; }
		IFrameRoundCornerSpecification[ ] AvailableRoundCornerSizes { get; }
		bool HasRoundCorners { get; }
		bool IsOpen {get;}
		decimal WindowWidth { get; }
		decimal OuterFrameCornerRadius { get; }

		decimal InnerFrameThicknessHeightSingleWindow { get; }
		decimal InnerFrameThicknessHeightMultipleWindow { get; }
		decimal InnerFrameThicknessWidth { get; }
		decimal OuterFrameThicknessHeight { get; }
		decimal OuterFrameThicknessWidth { get; }
		decimal OuterFrameExtraHeight { get; }
		decimal FlangeSize { get; }
		decimal FlangeRadius { get; }
		bool HasFlange {get;}
	}
}
