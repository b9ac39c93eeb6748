using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// An interface for all view models that
    /// support the mapping configuration layout view.
    /// </summary>
    public interface IMapOptionsLayoutViewModel : IEditableViewModel
    {
        /// <summary>
        /// Populate the local properties of the underlying ViewModel.
        /// </summary>
        /// <param name="type"></param>
        void Populate(MapOptionsViewType type);

        /// <summary>
        /// Save the mapping options.
        /// </summary>
        void Save();

        /// <summary>
        /// Determines if the options changed require logout.
        /// </summary>
        bool RequiresLogout { get; }

        /// <summary>
        /// Holds map route settings.
        /// </summary>
        MapRouteSettings MapRouteSettings { get; set; }
    }
}
