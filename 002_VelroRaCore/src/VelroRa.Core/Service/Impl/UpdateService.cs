/*
 * Checks configured update links for a newer build, then downloads and launches the installer.
 * CheckForUpdates stores the fetched version and link in VersionInfo, and UpdateToNewVersion reads
 * that value, so a successful check must come first. GetLatestVersionInfo tries the links in order
 * and parses key=value lines. DownloadFile streams the installer to disk and raises
 * DownloadProgress as the percentage grows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace VelroRa.Core.Service.Impl
{
    public class UpdateService : IUpdateService
    {
        private IConfigurationService ConfigurationService { get; set; }
        /// <summary>
        /// Set only when the fetch in CheckForUpdates succeeds. A later failed check leaves the
        /// earlier value in place.
        /// </summary>
        private LatestVersionInfo VersionInfo { get; set; }

        /// <summary>
        /// Carries the whole percentage downloaded, raised only when it rises above the last value
        /// sent.
        /// </summary>
        public event DownloadInfo DownloadProgress;

        public UpdateService(IConfigurationService configurationService)
        {
            ConfigurationService = configurationService;
        }

        public UpdateInfo CheckForUpdates()
        {
            var info = new UpdateInfo
            {
                ThisVersion = ConfigurationService.GetCurrentVersion(),
            };

            // WebException maps to NetworkError and any other failure maps to GeneralError;
            // ThisVersion is filled in either way.
            try
            {
                VersionInfo = GetLatestVersionInfo();

                var thisBuildVersion = ConfigurationService.GetCurrentBuildVersion();
                // The text after the last dot is the build number, so "2.1.457" gives 457. With no
                // dot, LastIndexOf returns -1 and the whole string is parsed; non-numeric text
                // throws and is reported as GeneralError.
                int latestBuildVersion = Int32.Parse(VersionInfo.Version.Substring(VersionInfo.Version.LastIndexOf(".") + 1));
                info.LatestVersion = VersionInfo.Version;
                // Only a strictly higher remote build counts as an update; an equal or lower one
                // reports Latest.
                info.Status = thisBuildVersion < latestBuildVersion ? UpdateInfoStatus.UpdateAvailable : UpdateInfoStatus.Latest;
            }
            catch (WebException)
            {
                info.Status = UpdateInfoStatus.NetworkError;
            }
            catch (Exception)
            {
                info.Status = UpdateInfoStatus.GeneralError;
            }
            
            return info;
        }

        /// <summary>
        /// Only a WebException moves on to the next link. A file missing "version" or "link", a
        /// duplicate key rejected by Dictionary.Add, or any other error ends the search at once.
        /// </summary>
        private LatestVersionInfo GetLatestVersionInfo()
        {
            bool networkError = false;
            foreach (var link in ConfigurationService.GetUpdateLinks())
            {
                try
                {
                    var latest = new Dictionary<string, string>();
                    var request = WebRequest.Create(link);
                    request.Timeout = VelroRa.Core.Configuration.DownloadTimeout;
                    request.Method = "GET";

                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        var responseValue = reader.ReadToEnd();
                        // A line is kept only when splitting on '=' gives exactly two parts, so
                        // lines with no '=' or with several are ignored.
                        foreach (var s in responseValue.Split('\n'))
                        {
                            var split = s.Split('=');
                            if (split.Length == 2)
                            {
                                latest.Add(split[0], split[1]);
                            }
                        }
                    }

                    if (!latest.ContainsKey("version") || !latest.ContainsKey("link"))
                    {
                        throw new Exception("Wrong format on file");
                    }

                    return new LatestVersionInfo
                    {
                        Link = latest["link"],
                        Version = latest["version"]
                    };
                }
                catch (WebException)
                {
                    networkError = true;
                }
            }

            // Reached only when no link returned a result: WebException if any link failed on the
            // network, otherwise (for example with no links at all) a general exception.
            if (networkError)
            {
                throw new WebException("Networkerror");
            }

            throw new Exception("General error");
        }

        /// <summary>
        /// Every failure during download or launch comes back as Success false with the exception
        /// message.
        /// </summary>
        public UpdateResult UpdateToNewVersion()
        {
            if (VersionInfo == null)
            {
                throw new Exception("Couldn't happen");
            }

            try
            {
                string fileName = Path.GetTempFileName();
                // GetTempFileName creates an empty .tmp file; the download goes to a separate path
                // with the extension swapped to .msi.
                fileName = fileName.Replace(".tmp", ".msi");


                DownloadFile(fileName);

                var processInfo = new ProcessStartInfo(fileName);
                // The installer is started and not awaited, so Success means it was launched, not
                // that it finished.
                Process.Start(processInfo);

                return new UpdateResult { ErrorMessage = "", Success = true };
            }
            catch (Exception e)
            {
                return new UpdateResult { ErrorMessage = e.Message, Success = false };
            }
        }

        private void DownloadFile(string tempFileName)
        {
            var request = WebRequest.Create(VersionInfo.Link);
            request.Timeout = VelroRa.Core.Configuration.DownloadTimeout;
            request.Method = "GET";

            var response = request.GetResponse();

            var length = response.ContentLength;
            var responseStream = response.GetResponseStream();
            var writeStream = File.Create(tempFileName);

            var buffer = new byte[1024];
            int bytesSize;

            int alreadyDownload = 0;
            int lastPercent = 0;
            do
            {
                bytesSize = responseStream.Read(buffer, 0, buffer.Length);
                alreadyDownload += bytesSize;

                writeStream.Write(buffer, 0, bytesSize);

                // Bytes read so far as a rounded percentage of ContentLength: of 4096 bytes, one
                // 1024-byte read gives 25.
                int percentDone = Convert.ToInt32(alreadyDownload * 100d / length);


                if (percentDone > lastPercent && DownloadProgress!=null)
                {
                    DownloadProgress(percentDone);
                    lastPercent = percentDone;
                }
            } while (bytesSize > 0);

            writeStream.Close();
            responseStream.Close();
            response.Close();
        }
    }
}
