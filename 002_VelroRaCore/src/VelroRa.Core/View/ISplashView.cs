/*
 * Declares a splash view shown with a version, an update message and update flags. Its
 * UpdateDownloadInfo matches the DownloadInfo delegate signature, so it can subscribe to
 * DownloadProgress.
 */
namespace VelroRa.Core.View
{
    public interface ISplashView : IView
    {
        void ShowView(string version, string updateMessage, bool updateAvailable, bool updateError);

        void UpdateDownloadInfo(int progressProcent);
    }
}
