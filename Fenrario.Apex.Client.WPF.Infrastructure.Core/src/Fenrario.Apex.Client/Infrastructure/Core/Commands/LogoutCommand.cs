using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands
{
    /// <summary>
    /// Represents a command that logs the user out of the application.
    /// </summary>
    public class LogoutCommand : ILogoutCommand
    {
        #region Fields

        private IUnityContainer _container;

        private IEventAggregator _eventAggregator;

        private ICustomLogger _logger;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LogoutCommand"/> class.
        /// </summary>
        public LogoutCommand(IUnityContainer container, IEventAggregator eventAggregator, ICustomLogger logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // GetType() returns the runtime type, so a subclass of this command logs under its own
            // name rather than LogoutCommand.
            _logger.SetLoggerName(GetType());
        }

        #endregion

        #region Methods

        /// <summary>
        /// Defines the method that determines whether a command can execute in its 
        /// current state.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command.  If the command does not require data to be  
        //  passed, this object can be set to null.
        /// </param>
        /// <returns>
        /// True if the command can execute; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            return true; 
        }

        /// <summary>
        /// Occurs when changes occur that affect whether or not the command should 
        /// execute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command.  If the command does not require data to be 
        /// passed, this object can be set to null.
        /// </param>
        public void Execute(object parameter)
        {
            // If the current planning session has unsaved changes, request that the user
            // confirm they wish to abandon changes
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.HasUnsavedChanges &&
                _container.Resolve<IUserMessageService>().ShowPlanningSessionHasUnsavedChangesMessage(true) == MessageBoxResult.Cancel)
                return;

            // Get the parameter
            bool saveSettings = true;
            // A null parameter keeps the default of saving settings. Any non-null parameter must
            // be a boxed bool, or the cast throws InvalidCastException.
            if (parameter != null)
                saveSettings = (bool)parameter;

            // Log the user out
            var userSession = _container.Resolve<UserSession>();
            // This point is reached only when there are no unsaved changes or the user did not
            // cancel the prompt. A Cancel returns before anything is logged, removed or published.
            _logger.LogInfo($"Logging out ({userSession.Username})");
            // Views are removed before LogoutEvent is published, so subscribers always run against
            // emptied regions.
            RegionTool.RemoveAllViews();
            // IsAppShuttingDown is false so that subscribers can tell a user logout apart from
            // application shutdown.
            _eventAggregator.GetEvent<LogoutEvent>().Publish(new LogoutEventPayload
            {
                SaveSettings = saveSettings,
                IsAppShuttingDown = false
            });
        }

        #endregion
    }
}
