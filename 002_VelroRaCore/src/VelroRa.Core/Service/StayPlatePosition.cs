/*
 * Position of a stay plate as an integer top offset and width.
 */
namespace VelroRa.Core.Service {
	public class StayPlatePosition {
		public int TopPosition { get; set; }
		public int Width { get; set; }
	}
}
