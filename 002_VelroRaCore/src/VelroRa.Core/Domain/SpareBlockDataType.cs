/*
 * Spare block kinds, numbered from one, so zero matches no member.
 */
namespace VelroRa.Core.Domain {
	public enum SpareBlockDataType {
		DeprecatedAddBlockPlugged = 1,
		UBlock = 2,
		Solid = 3
	}
}
