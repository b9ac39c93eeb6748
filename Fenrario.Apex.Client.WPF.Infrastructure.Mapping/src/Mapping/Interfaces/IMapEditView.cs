/*
 * Workspace view contract for map editing that adds one operation, applying a given viewport.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces
{
    public interface IMapEditView: IWorkspaceView
    {
        void SetViewport(Viewport viewport);
    }
}
