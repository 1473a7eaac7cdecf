/*
 * A domain object placed in a window of a frame at integer X and Y.
 */
namespace VelroRa.Core.Domain {
	public interface IModule : IDomainObject {
		Window Window { get; }
		Frame Frame { get; }
		int X { get; }
		int Y { get; }
	}
}
