/*
 * Enumerates the materials a frame may be specified in.
 */
namespace VelroRa.Core.Domain {

	public enum FrameMaterial {
		MildSteel,
		Galvanized,
		StainlessSteel,
		Aluminium
	}	
}
