using VelroRa.Core.Service;
using VelroRa.Core.Service.Update;
using VelroRa.Core.Service.Update.Impl;


namespace VelroRa.Core.Presenter {
	public interface ISplashPresenter : IPresenter {
		void ShowView( bool onlyIfUpdateExits = false, UpdateInfo info = null);
		void StartUpdate();
	}
}
