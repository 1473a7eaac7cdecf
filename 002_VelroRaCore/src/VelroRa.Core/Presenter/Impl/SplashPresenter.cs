using VelroRa.Core.Service;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class SplashPresenter : ISplashPresenter
    {
        private ISplashView View { get; set; }

        private IUpdateService UpdateService { get; set; }

        public UpdateInfo CurrentUpdateInfo { get; private set; }

        public SplashPresenter(ISplashView view, IUpdateService updateService)
        {
            View = view;
            UpdateService = updateService;
            UpdateService.DownloadProgress += View.UpdateDownloadInfo;
        }

        public void ShowView(bool onlyIfUpdateExits = false, UpdateInfo info = null)
        {
            CurrentUpdateInfo = info ?? UpdateService.CheckForUpdates();
            var updateAvailable = CurrentUpdateInfo.Status == UpdateInfoStatus.UpdateAvailable;
            if (onlyIfUpdateExits && !updateAvailable)
            {
                return;
            }

            var updateError = CurrentUpdateInfo.Status == UpdateInfoStatus.NetworkError || CurrentUpdateInfo.Status == UpdateInfoStatus.GeneralError;
            View.ShowView(CurrentUpdateInfo.ThisVersion, GetUpdateMessage(CurrentUpdateInfo), updateAvailable, updateError);
        }

        public static string GetUpdateMessage(UpdateInfo info)
        {
            switch (info.Status)
            {
                case UpdateInfoStatus.UpdateAvailable:
                    return "A new version (" + info.LatestVersion + ") is available.";
                case UpdateInfoStatus.Latest:
                    return "You have the latest version.";
                case UpdateInfoStatus.NetworkError:
                    return "Could not check for updates: the update server could not be reached.";
                default:
                    return "Could not check for updates.";
            }
        }

        public void StartUpdate()
        {
            var result = UpdateService.UpdateToNewVersion();
            if (!result.Success)
            {
                View.ShowErrorMessageToUser("The update failed: " + result.ErrorMessage);
            }
        }
    }
}
