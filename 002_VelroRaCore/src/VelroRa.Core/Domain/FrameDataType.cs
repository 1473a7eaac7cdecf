/*
 * Enumerates the frame type codes that an IFrameSpecification reports.
 */
namespace VelroRa.Core.Domain {
	public enum FrameDataType{
		RGB,
		RGBO,
		RGS,
		RGSF,
		RGSR,
		RGSO,
		RGSbtb,
		RGP,
		RGSK,
		RGSC,
		RGPO
	}
}
