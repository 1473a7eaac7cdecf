/*
 * A placed module that also exposes its cable diameter and integer width and height.
 */
namespace VelroRa.Core.Domain {
	public interface ICableModule : IModule, IDomainObject {
		decimal Diameter { get; }
		int Width { get; }
		int Height { get; }
	}
}
