namespace VelroRa.Core.Service
{
    /// <summary>
    /// Progress callback; the value is the download progress as a percentage.
    /// </summary>
    public delegate void DownloadInfo(int progressProcent);

    public interface IUpdateService
    {
        /// <summary>
        /// Checks for updates for current version.
        /// </summary>
        /// <returns>UpdateInfo</returns>
        UpdateInfo CheckForUpdates();

        /// <summary>
        /// Updates the version to the newest
        /// </summary>
        /// <returns>UpdateResult</returns>
        UpdateResult UpdateToNewVersion();

        /// <summary>
        /// Event is called when download progress is changing.
        /// </summary>
        event DownloadInfo DownloadProgress;
    }

    /// <summary>
    /// Result of an update check, which reports network failures apart from other errors.
    /// </summary>
    public enum UpdateInfoStatus
    {
        Latest,

        UpdateAvailable,

        NetworkError,

        GeneralError
    }
}
