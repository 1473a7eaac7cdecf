/*
 * Enumerates the four materials a stay plate can be specified in.
 */
namespace VelroRa.Core.Domain {

	public enum StayPlateMaterial {
		Galvanized,
		StainlessSteel,
		Aluminium,
		Brass
	}

}
