using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// The interactive geocoder, opened in the workspace by the geocoder module, the entity import and the geocode locations job.
    /// </summary>
    public interface IGeocoderView : IWorkspaceView
    {
    }
}
