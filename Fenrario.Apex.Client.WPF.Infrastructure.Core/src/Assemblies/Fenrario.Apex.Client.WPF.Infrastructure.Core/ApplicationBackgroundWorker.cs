using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using System;
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Provides interface to perform an application background tasks.
    /// </summary>
    public class ApplicationBackgroundWorker : BackgroundWorker
    {
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Only ever set, never cleared, so once a logout is published this worker ignores all
        /// later work, progress and completion.
        /// </summary>
        private bool _isLoggingOut = false;

        /// <summary>
        /// Gets or sets whether you want to dispose this background worker after the <see cref="BackgroundWorker.RunWorkerCompleted"/> event fires. The default value is false.
        /// </summary>
        public bool DisposeAfterProcessingResult { get; set; }

        /// <summary>
        /// Instantiates a new instance of the <see cref="ApplicationBackgroundWorker"/> class.
        /// </summary>
        public ApplicationBackgroundWorker() : base()
        {
            // Dependencies come from the global service locator, so it must be configured before
            // any worker is constructed.
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            var eventAggregator = unityContainer.Resolve<IEventAggregator>();

            _logger = unityContainer.Resolve<ICustomLogger>();
            eventAggregator.GetEvent<LogoutEvent>().Subscribe(HandleLogoutEvent);
        }

        private void HandleLogoutEvent(LogoutEventPayload logoutEventPayload)
        {
            // The flag is set before CancelAsync so that callbacks raised from then on are already
            // suppressed.
            _isLoggingOut = true;
            CancelAsync();
        }

        ///<inheritdoc/>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Returning without calling the base skips every DoWork handler, so no work runs.
            if (_isLoggingOut)
            {
                _logger.LogInfo("Ignoring background worker do work event because user is logging out.");

                return;
            }

            base.OnDoWork(e);
        }

        ///<inheritdoc/>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Completion handlers are skipped after logout, whether the work finished, failed or
            // was cancelled.
            if (_isLoggingOut)
            {
                _logger.LogInfo("Ignoring background worker completion event because user is logging out.");

                return;
            }

            base.OnRunWorkerCompleted(e);
        }

        ///<inheritdoc/>
        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            if (_isLoggingOut)
            {
                _logger.LogInfo("Ignoring background worker progress changed event because user is logging out.");

                return;
            }

            base.OnProgressChanged(e);
        }
    }
}
