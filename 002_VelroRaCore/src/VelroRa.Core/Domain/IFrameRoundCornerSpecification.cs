/*
 * Describes one round-corner option: radius, minimum window size and allowed end packings.
 */
namespace VelroRa.Core.Domain {
	public interface IFrameRoundCornerSpecification {
		int Radius { get; }
		int MinimumWindowsSize { get; }
		EndPackingType[] AllowedEndpackingTypes { get; }
	}
}
