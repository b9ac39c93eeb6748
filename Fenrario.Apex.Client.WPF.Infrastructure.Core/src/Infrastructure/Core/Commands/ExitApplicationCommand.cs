using System;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands
{
    /// <summary>
    /// Represents a command that exits the application in a graceful manner.
    /// </summary>
    public class ExitApplicationCommand : IExitApplicationCommand
    {
        #region Fields

        private ICustomLogger _logger;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExitApplicationCommand"/> class.
        /// </summary>
        public ExitApplicationCommand(ICustomLogger logger)
        {
            _logger = logger;
            // GetType() returns the runtime type, so a subclass logs under its own name.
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
            // This always returns true, so RequerySuggested never changes the result.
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
            _logger.LogInfo("Exiting application");
            // This closes the main window rather than calling Application.Shutdown. Whether the
            // process then ends depends on Application.ShutdownMode, and any Closing handler can
            // cancel the close.
            Application.Current.MainWindow.Close();
        }

        #endregion
    }
}
