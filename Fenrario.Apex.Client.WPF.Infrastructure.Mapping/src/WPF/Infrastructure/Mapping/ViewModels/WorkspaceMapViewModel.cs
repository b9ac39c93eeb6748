/*
 * A workspace map view model that behaves like its base map view model and only sets its own title
 * from resources.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    public class WorkspaceMapViewModel : MapViewModel
    {
        #region Constructors
        
        public WorkspaceMapViewModel()
        {
            UpdateTitle(ProjectResources.WorkspaceMapViewTitle);
        }
        #endregion
    }
}
