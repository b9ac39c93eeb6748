using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Upgrades the application: downloads the installer the server names, runs it and closes the application so that
    /// the installer can replace it.
    /// </summary>
    public static class SoftwareUpgradeTool
    {
        /// <summary>
        /// Downloads and runs the installer off the user interface thread, showing the download's progress.
        /// </summary>
        public static void UpgradeInBackground(string url, ICustomLogger logger, string parameters = null, IProgressBarViewModel progressBarViewModel = null)
        {
            ThreadHelper.RunInBackground(() => Upgrade(url, logger, parameters, progressBarViewModel));
        }

        /// <summary>
        /// Downloads and runs the installer on the calling thread.
        /// </summary>
        public static void UpgradeOnUI(string url, ICustomLogger logger, string parameters = null)
        {
            Upgrade(url, logger, parameters, null);
        }

        private static void Upgrade(string url, ICustomLogger logger, string parameters, IProgressBarViewModel progressBarViewModel)
        {
            try
            {
                // The installer keeps the file name of the URL's path and goes in the temp folder.
                // An earlier file of the same name is overwritten.
                var installerPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
                using (var client = new WebClient())
                {
                    if (progressBarViewModel != null)
                    {
                        // Progress arrives off the UI thread, so the bound view model is updated
                        // through the UI thread. The percentage 0–100 becomes 0.0–1.0; for
                        // example, 45 gives 0.45.
                        client.DownloadProgressChanged += (sender, e) => ThreadHelper.RunOnUI(() =>
                        {
                            progressBarViewModel.IsProgressBarIndeterminate = false;
                            progressBarViewModel.ProgressValue = e.ProgressPercentage / 100.0;
                        });
                    }
                    // Task.Run starts the download without the caller's synchronization context,
                    // so Wait does not hold the context the download would continue on. A failed
                    // download surfaces here and is logged below, and no installer runs.
                    Task.Run(() => client.DownloadFileTaskAsync(new Uri(url), installerPath)).Wait();
                }

                logger.LogInfo(string.Format("Running installer {0} {1}", installerPath, parameters));
                Process.Start(installerPath, parameters ?? string.Empty);
                // Shutdown comes after Process.Start, so the application closes only once the
                // installer has started.
                ThreadHelper.RunOnUI(() => Application.Current.Shutdown());
            }
            catch (Exception ex)
            {
                logger.LogError("Failed to upgrade from " + url, ex);
            }
        }
    }
}
