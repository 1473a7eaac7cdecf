/*
 * Outcome of a calculation: zero is success, and the other values name failures.
 */
namespace VelroRa.Core.Service {
	public enum CalculateResultCode {
		Success = 0,
		FailedRejectedSpareBlockOptions = 2,
		FailedToInsertEndPacking = 3,
		FailedAllCablesDidntFit = 4,
		FailedInsufficentFreeSpace = 5
	}
}
