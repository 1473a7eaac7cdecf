/*
 * Answers whether a frame may take a proposed new name.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter {
	public interface INavigationTreePresenter {
		bool ValidateRenameFrame( Frame currentFrame, string newName );
	}
}
