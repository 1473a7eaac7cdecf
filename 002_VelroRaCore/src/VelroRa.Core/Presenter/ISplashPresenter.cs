/*
 * Shows the splash view with an update flag and info, and starts an update.
 */
using VelroRa.Core.Service;


namespace VelroRa.Core.Presenter {
	public interface ISplashPresenter : IPresenter {
		void ShowView( bool onlyIfUpdateExits = false, UpdateInfo info = null);
		void StartUpdate();
	}
}
