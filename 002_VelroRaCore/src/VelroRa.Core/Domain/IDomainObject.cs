/*
 * Common contract giving every domain object a string id and a DomainType tag.
 */
namespace VelroRa.Core.Domain {
	public interface IDomainObject {
		string Id { get; }
		DomainType DomainType { get; }
	}
}
