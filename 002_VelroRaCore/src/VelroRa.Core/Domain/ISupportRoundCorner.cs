/*
 * Implemented by items that can report whether they have a round corner.
 */
namespace VelroRa.Core.Domain {
	public interface ISupportRoundCorner {
		bool HasRoundCorner();
	}
}
