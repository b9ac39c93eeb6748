/*
 * A title view model, with title, icon and tooltip, that also exposes one command.
 */
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface ICommandViewModel : ITitleViewModel
    {
        #region Properties

        ICommand Command { get; }

        #endregion
    }
}
