using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Describes the methods and properties exposed by views to manage the primary enterprise views.
    /// </summary>
    public interface IPrimaryEnterpriseViewManagerView
    {
        /// <summary>
        /// Get-only, so callers can read the view model but cannot replace it through this
        /// interface.
        /// </summary>
        IPrimaryEnterpriseViewManagerViewModel ViewModel
        {
            get;
        }
    }
}
