/*
 * Settable help state for an element: an identifier, a flag that allows help, and the command that
 * shows it.
 */
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IHelpAware
    {
        #region Properties

        string HelpIdentifier { get; set; }
        bool AllowHelp { get; set; }
        ICommand ShowHelpCommand { get; set; }

        #endregion
    }
}
