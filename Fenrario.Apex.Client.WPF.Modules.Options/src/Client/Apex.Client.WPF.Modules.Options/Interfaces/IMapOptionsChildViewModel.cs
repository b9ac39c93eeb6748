using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Interfaces
{
    /// <summary>
    /// Interface for classes implementing view model for map child options
    /// </summary>
    public interface IMapOptionsChildViewModel : IOptionsChildViewModel
    {
        /// <summary>
        /// Gets or sets type of map view
        /// </summary>
        MapOptionsViewType ViewType { get; set; }

        /// <summary>
        /// Gets or sets the settings for routes on map
        /// </summary>
        MapRouteSettings MapRouteSettings { get; set; }
    }
}
