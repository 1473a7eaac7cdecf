/*
 * Lists the materials a compression plate can be specified in.
 */
namespace VelroRa.Core.Domain {

	public enum CompressionPlateMaterial {
		Composite,
		Steel,
		Galvanized
	}
}
