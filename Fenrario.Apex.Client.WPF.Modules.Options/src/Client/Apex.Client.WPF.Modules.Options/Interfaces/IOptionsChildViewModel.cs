using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Interfaces
{
    /// <summary>
    /// Interface for classes implementing view model for options child
    /// </summary>
    public interface IOptionsChildViewModel : IEditableViewModel
    {
        /// <summary>
        /// Gets whether the changes require the user to log out
        /// </summary>
        bool RequiresLogout { get; }

        /// <summary>
        /// Method to populate view with data
        /// </summary>
        void Populate();

        /// <summary>
        /// Method to save data
        /// </summary>
        void Save();
    }
}
