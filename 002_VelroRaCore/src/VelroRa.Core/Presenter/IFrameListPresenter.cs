/*
 * Answers whether a frame may take a proposed new name.
 */
using VelroRa.Core.Domain;
namespace VelroRa.Core.Presenter {
	public interface IFrameListPresenter {
		bool ValidateRenameFrame( Frame currentFrame, string newName );
	}
}
