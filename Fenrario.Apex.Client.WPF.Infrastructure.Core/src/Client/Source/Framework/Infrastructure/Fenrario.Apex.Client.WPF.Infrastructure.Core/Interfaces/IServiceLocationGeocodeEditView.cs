using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Interface for the view of the editor that geocodes a service location (its position, radius and polygon), whose
    /// tabs the callers choose from.
    /// </summary>
    public interface IServiceLocationGeocodeEditView
    {
        /// <summary>
        /// Gets the tab control through which callers select the editor tab shown.
        /// </summary>
        DXTabControl TabControl { get; }
    }
}
