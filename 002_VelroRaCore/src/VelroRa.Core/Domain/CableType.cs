/*
 * Enumerates cable kinds and module sizes; each size's value equals its number, and Auto is zero.
 */
namespace VelroRa.Core.Domain {
	public enum CableType{
		Regular,
		AddBlock,
		AddBlockPlugged,
	}

	public enum CableModuleSize{
		Auto = 0,
		Size15 = 15,
		Size20 = 20,
		Size30 = 30,
		Size40 = 40,
		Size60 = 60,
		Size90 = 90,
		Size120 = 120,
	}
}
