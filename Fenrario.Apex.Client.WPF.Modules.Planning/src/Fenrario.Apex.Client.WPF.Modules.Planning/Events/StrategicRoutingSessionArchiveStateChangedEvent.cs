using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Events
{
    /// <summary>
    /// Event with a list of StrategicRoutingSessions as the payload
    /// </summary>
    public class StrategicRoutingSessionArchiveStateChangedEvent : CompositePresentationEvent<System.Collections.Generic.List<StrategicRoutingSession>>
    {
    }
}
