using System;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Foundation.Commands
{
    /// <summary>
    /// Command of the view models: executes and answers CanExecute through the delegates given.
    /// </summary>
    /// <remarks>
    /// While the command executes it cannot execute again (a double click, or a dialog it opened), unless it is an
    /// always command. CanExecuteChanged is raised whenever WPF asks the commands to be queried again.
    /// </remarks>
    public class DelegateCommandEx<T> : ICommand
    {
        #region Fields

        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;
        private readonly ICustomLogger _logger;
        private readonly bool _isAlwaysCommand;
        private readonly bool _log;
        private readonly bool _async;
        private readonly bool _useSingleInstanceForAsyncExecution;
        private readonly bool _isForceCanExecute;

        /// <summary>
        /// Counts running and queued executions. While above zero, CanExecute answers false unless
        /// this is an always command.
        /// </summary>
        private int _executionCount;
        /// <summary>
        /// Counts executions queued on the UI thread and not yet started.
        /// </summary>
        private int _pendingExecutionCount;
        private string _executeMethodName;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the command.
        /// </summary>
        /// <param name="executeMethod">Runs when the command executes.</param>
        /// <param name="canExecuteMethod">Tells whether the command can execute; none means always.</param>
        /// <param name="logger">Logs each execution.</param>
        /// <param name="isAlwaysCommand">The command can execute again while it is executing.</param>
        /// <param name="log">Whether each execution is logged.</param>
        /// <param name="async">The execution is queued on the UI thread, after the input that started it.</param>
        /// <param name="useSingleInstanceForAsyncExecution">A queued execution is not queued a second time.</param>
        /// <param name="isForceCanExecute">Execute asks CanExecute first and does nothing when it answers false.</param>
        /// <param name="disableCommandProcessing">The command can execute again while it is executing.</param>
        public DelegateCommandEx(Action<T> executeMethod, Func<T, bool> canExecuteMethod = null, ICustomLogger logger = null,
            bool isAlwaysCommand = false, bool log = true, bool async = false, bool useSingleInstanceForAsyncExecution = true,
            bool isForceCanExecute = false, bool disableCommandProcessing = false)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            _executeMethod = executeMethod;
            _executeMethodName = executeMethod.Method.Name;
            _canExecuteMethod = canExecuteMethod;
            _logger = logger;
            // disableCommandProcessing has exactly the effect of isAlwaysCommand.
            _isAlwaysCommand = isAlwaysCommand || disableCommandProcessing;
            _log = log;
            _async = async;
            _useSingleInstanceForAsyncExecution = useSingleInstanceForAsyncExecution;
            _isForceCanExecute = isForceCanExecute;
        }

        public DelegateCommandEx(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool isAlwaysCommand)
            : this(executeMethod, canExecuteMethod, null, isAlwaysCommand)
        {
        }

        public DelegateCommandEx(Action<T> executeMethod, bool isAlwaysCommand)
            : this(executeMethod, null, null, isAlwaysCommand)
        {
        }

        public DelegateCommandEx(Action<T> executeMethod, ICustomLogger logger, bool isAlwaysCommand = false)
            : this(executeMethod, null, logger, isAlwaysCommand)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The name of the method that the command executes, as the log shows it.
        /// </summary>
        protected string ExecuteMethodName
        {
            get { return _executeMethodName; }
            set { _executeMethodName = value; }
        }

        #endregion

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            // The command never raises this itself, so a changed execution count shows only at
            // WPF's next requery. RequerySuggested holds handlers weakly, so subscribers must keep
            // their own reference to the handler.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            if (!_isAlwaysCommand && _executionCount > 0)
            {
                return false;
            }

            // A parameter that is not a T reaches the delegate as default(T).
            return _canExecuteMethod == null || _canExecuteMethod(ToParameter(parameter));
        }

        public void Execute(object parameter)
        {
            // Without this flag, Execute runs even when CanExecute would answer false. Bound
            // controls check first, but direct callers may not.
            if (_isForceCanExecute && !CanExecute(parameter))
            {
                return;
            }

            if (!_async)
            {
                Run(parameter);
                return;
            }

            // While one execution is queued, further calls are dropped.
            if (_useSingleInstanceForAsyncExecution && _pendingExecutionCount > 0)
            {
                return;
            }

            _pendingExecutionCount++;
            // Counted from queueing on, so CanExecute answers false until the queued run ends.
            _executionCount++;
            ThreadHelper.RunOnUI(() =>
            {
                // Both counts drop before Run, which counts the execution again itself. The
                // parameter is the one captured when Execute was called.
                _executionCount--;
                _pendingExecutionCount--;
                Run(parameter);
            });
        }

        #endregion

        #region Private Methods

        private void Run(object parameter)
        {
            if (_log && _logger != null)
            {
                _logger.LogDebug(string.Format("Execute {0}", _executeMethodName));
            }

            // The finally keeps the count right when the action throws; the exception still
            // reaches the caller.
            _executionCount++;
            try
            {
                _executeMethod(ToParameter(parameter));
            }
            finally
            {
                _executionCount--;
            }
        }

        private static T ToParameter(object parameter)
        {
            // A null or mistyped parameter gives default(T): with T as int, a string "5" gives 0.
            return parameter is T value ? value : default(T);
        }

        #endregion
    }

    /// <summary>
    /// Command of the view models whose delegates take no parameter, or the command parameter as an object.
    /// </summary>
    public class DelegateCommandEx : DelegateCommandEx<object>
    {
        public DelegateCommandEx(Action executeMethod, Func<bool> canExecuteMethod = null, ICustomLogger logger = null,
            bool isAlwaysCommand = false, bool log = true, bool async = false, bool useSingleInstanceForAsyncExecution = true,
            bool isForceCanExecute = false, bool disableCommandProcessing = false)
            : base(Wrap(executeMethod), Wrap(canExecuteMethod), logger, isAlwaysCommand, log, async,
                useSingleInstanceForAsyncExecution, isForceCanExecute, disableCommandProcessing)
        {
            // The base was given the wrapping delegate. The log shows the name of the action
            // passed in instead.
            ExecuteMethodName = executeMethod.Method.Name;
        }

        public DelegateCommandEx(Action executeMethod, Func<bool> canExecuteMethod, bool isAlwaysCommand)
            : base(Wrap(executeMethod), Wrap(canExecuteMethod), null, isAlwaysCommand)
        {
            ExecuteMethodName = executeMethod.Method.Name;
        }

        public DelegateCommandEx(Action executeMethod, bool isAlwaysCommand)
            : base(Wrap(executeMethod), null, null, isAlwaysCommand)
        {
            ExecuteMethodName = executeMethod.Method.Name;
        }

        public DelegateCommandEx(Action executeMethod, ICustomLogger logger, bool isAlwaysCommand = false)
            : base(Wrap(executeMethod), null, logger, isAlwaysCommand)
        {
            ExecuteMethodName = executeMethod.Method.Name;
        }

        public DelegateCommandEx(Action<object> executeMethod, Func<object, bool> canExecuteMethod = null, ICustomLogger logger = null,
            bool isAlwaysCommand = false, bool log = true, bool async = false, bool useSingleInstanceForAsyncExecution = true,
            bool isForceCanExecute = false, bool disableCommandProcessing = false)
            : base(executeMethod, canExecuteMethod, logger, isAlwaysCommand, log, async,
                useSingleInstanceForAsyncExecution, isForceCanExecute, disableCommandProcessing)
        {
        }

        public DelegateCommandEx(Action<object> executeMethod, Func<object, bool> canExecuteMethod, bool isAlwaysCommand)
            : base(executeMethod, canExecuteMethod, isAlwaysCommand)
        {
        }

        public DelegateCommandEx(Action<object> executeMethod, bool isAlwaysCommand)
            : base(executeMethod, isAlwaysCommand)
        {
        }

        public DelegateCommandEx(Action<object> executeMethod, ICustomLogger logger, bool isAlwaysCommand = false)
            : base(executeMethod, logger, isAlwaysCommand)
        {
        }

        private static Action<object> Wrap(Action executeMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            // The command parameter is ignored.
            return parameter => executeMethod();
        }

        private static Func<object, bool> Wrap(Func<bool> canExecuteMethod)
        {
            // Null stays null, so the base treats the command as always executable.
            return canExecuteMethod == null ? (Func<object, bool>)null : parameter => canExecuteMethod();
        }
    }
}
