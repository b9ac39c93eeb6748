using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Interfaces
{
    /// <summary>
    /// Interface for classes implementing view model for options dialog
    /// </summary>
    public interface IOptionsViewModel : IBaseViewModel
    {
        /// <summary>
        /// Method to populate view with data
        /// </summary>
        void Populate();

        /// <summary>
        /// Gets the command that saves the options
        /// </summary>
        ICommand SaveOptions { get; }
    }
}
