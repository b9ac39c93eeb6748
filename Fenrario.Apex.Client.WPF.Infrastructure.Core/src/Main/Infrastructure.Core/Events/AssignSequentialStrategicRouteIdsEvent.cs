/*
 * Declares a Prism event whose single payload object carries a list of route entity keys to
 * subscribers.
 */
using Microsoft.Practices.Prism.Events;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
    public class AssignSequentialStrategicRouteIdsPayload
    {
        public List<long> RouteEntityKeys { get; set; }
    }

    public class AssignSequentialStrategicRouteIdsEvent : CompositePresentationEvent<AssignSequentialStrategicRouteIdsPayload>
    {

    }
}
