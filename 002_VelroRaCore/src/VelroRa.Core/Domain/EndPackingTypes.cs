/*
 * Enumerates end packing types and end packing materials.
 */
namespace VelroRa.Core.Domain {

	public enum EndPackingType {
		STG_1 ,
		PTG_120
	}

	public enum EndPackingMaterial {
		Galvanized,
		StainlessSteel
	}
}
