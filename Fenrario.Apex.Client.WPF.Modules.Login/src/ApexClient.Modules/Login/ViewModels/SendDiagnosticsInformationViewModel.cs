/*
 * Uploads the current user's log files that changed since the last recorded upload, sending one
 * request per file through the routing service. Each file is copied and read into memory from the
 * copy, the copy is deleted, and the bytes are sent with the session's GUID. After every attempt,
 * the login window's view model stores the cutoff date and saves its preferences, so progress
 * survives a failure part way through. The loop stops at the first refused or failed upload.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Modules.Login.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class SendDiagnosticsInformationViewModel : BaseDialogViewModel
    {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly LoginWindow _loginWindow;
        private readonly ICustomLogger _logger;

        #endregion Fields

        #region Constructor

        public SendDiagnosticsInformationViewModel(ITitleViewModel titleInfo, IUnityContainer container)
            : base(titleInfo)
        {
            // The title is formatted with the application's title only when the running
            // application implements IApplicationInfo; otherwise it is left unchanged.
            var application = System.Windows.Application.Current as IApplicationInfo;

            if (application != null)
            {
                TitleInfo.Title = String.Format(SendDiagnosticsInformationView.SendDiagnosticsInformationTitle, application.Title);
            }

            _container = container;
            // The login window's view model holds LastDiagnosticsUpdate and saves it, and this
            // class reads and updates that value.
            _loginWindow = _container.Resolve<LoginWindow>();
            _logger = _container.Resolve<ICustomLogger>();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Sends the log files to the server. Failures are handled.
        /// </summary>
        /// <returns>True if the last upload attempt succeeded; false otherwise.</returns>
        public bool SendDiagnosticsInformation()
        {
            _logger.LogInfo("Sending diagnostics information as of " + DateTime.Now);
            var session = _container.Resolve<UserSession>();
            // The same safe form of the user name selects the log files and is sent as the
            // Username.
            string userName = LogfilePathRetriever.WindowsFileSystemSafe(session.Username);
            bool wasUploadSuccessful = false;
            int uploadedLogCount = 0;
            // Starts at the stored cutoff, so if nothing uploads, the finally block writes the old
            // value back unchanged.
            DateTime mostRecentModificationDate = _loginWindow.ViewModel.LastDiagnosticsUpdate;

            // ToList fixes the set before the loop, so cutoff changes made inside the loop do not
            // alter which files are sent; each file is compared by its UTC write time.
            var logsToUpload = DiagnosticsInformationTool.GetFileList(userName)
                .Where(p => File.GetLastWriteTimeUtc(p) > _loginWindow.ViewModel.LastDiagnosticsUpdate)
                .ToList();

            foreach (string logFilePath in logsToUpload)
            {
                // The copy overwrites any earlier .copy file, and copying, reading and deleting
                // sit outside the try, so I/O errors there are not handled here.
                string logFilePathCopy = logFilePath + ".copy";
                File.Copy(logFilePath, logFilePathCopy, true);

                var uploadDiagnosticsInfoRequest = new UploadDiagnosticsInformationRequest
                {
                    SessionHeader = new SessionHeader { SessionGuid = session.Guid },
                    diagnosticsInformation = new ClientDiagnosticsInformation
                    {
                        LogFile = new LogFile
                        {
                            FileData = File.ReadAllBytes(logFilePathCopy),
                            Username = userName, //note that Username is the same as FileGroup
                            FileName = logFilePath.Split('\\').Last()
                        }
                    }
                };

                File.Delete(logFilePathCopy);

                _logger.LogDebug("Attempting to upload " + uploadDiagnosticsInfoRequest.diagnosticsInformation.LogFile.FileName + " to the server.");
                try
                {
                    wasUploadSuccessful = RoutingService.UploadDiagnosticsInformation(uploadDiagnosticsInfoRequest).UploadDiagnosticsInformationResult;

                    if (wasUploadSuccessful)
                    {
                        _logger.LogDebug(uploadDiagnosticsInfoRequest.diagnosticsInformation.LogFile.FileName + " was successfully uploaded to the server.");
                        uploadedLogCount++;
                        // The cutoff moves to this file's write time, so a file written at 10:05
                        // UTC sets 10:05 as the new bound and is skipped next time, because the
                        // filter needs a strictly later time.
                        mostRecentModificationDate = File.GetLastWriteTimeUtc(logFilePath);
                    }
                    else
                    {
                        _logger.LogError(uploadDiagnosticsInfoRequest.diagnosticsInformation.LogFile.FileName + " may not have been uploaded to the server.", false);
                        // A false result ends the run, and the remaining files still have write
                        // times after the cutoff, so they qualify again next time.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ServiceTool.HandleServerException(
                        ex,
                        "RoutingService.UploadDiagnosticsInformation",
                        ProjectResources.UploadDiagnosticsError,
                        _logger,
                        true);
                    break;
                }
                finally
                {
                    // Runs after every attempt, including ones that break out of the loop, so the
                    // saved cutoff matches the last successful file.
                    _logger.LogDebug(uploadedLogCount + " out of " + logsToUpload.Count() + " logs were successfully uploaded to the server.");
                    _loginWindow.ViewModel.LastDiagnosticsUpdate = mostRecentModificationDate;
                    _loginWindow.ViewModel.SavePreferences();
                }
            }

            // Returns false when no file qualified or the server refused; after an exception, it
            // keeps the value from the previous file.
            return wasUploadSuccessful;
        }
        #endregion Methods

        #region Properties

        private IRoutingService RoutingService
        {
            get
            {
                return _container.Resolve<IRoutingService>();
            }
        }

        #endregion Properties
    }
}
