using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    /// <summary>
    /// Event representing when a context menu is opening over the map.
    /// </summary>
    public class MapEntityContextMenuOpeningEvent : CompositePresentationEvent<ContextMenuOpeningPayload>
    {
    }
}
