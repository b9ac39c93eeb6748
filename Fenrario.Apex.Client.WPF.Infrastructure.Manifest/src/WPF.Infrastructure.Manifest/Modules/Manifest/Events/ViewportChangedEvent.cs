using Microsoft.Practices.Prism.Events;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    /// <summary>
    /// Carries the new Viewport; each subscriber picks its own thread option.
    /// </summary>
    public class ViewportChangedEvent : CompositePresentationEvent<Viewport>
    {
    }
}
