// Stands in for Prism 4 (Microsoft.Practices.Prism.Commands): the base of a behaviour that executes a command on
// behalf of a control, which it holds weakly.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// Executes <see cref="Command"/> with <see cref="CommandParameter"/> for the control it was made for.
    /// </summary>
    public class CommandBehaviorBase<T> where T : class
    {
        private readonly WeakReference _targetObject;

        public CommandBehaviorBase(T targetObject)
        {
            _targetObject = new WeakReference(targetObject);
        }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        /// <summary>
        /// The control, or null once it has been collected.
        /// </summary>
        protected T TargetObject
        {
            get { return _targetObject.Target as T; }
        }

        /// <summary>
        /// Executes the command when it can execute with the current parameter.
        /// </summary>
        protected virtual void ExecuteCommand()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
