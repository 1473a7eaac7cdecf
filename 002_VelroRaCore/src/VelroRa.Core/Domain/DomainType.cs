/*
 * Tags which kind of domain object an IDomainObject is.
 */
namespace VelroRa.Core.Domain {
	public enum DomainType {
		Project,
		Frame,
		Window,
		Cable,
		EndPacking,
		SpareBlock
	}
}
