using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Events
{
    /// <summary>
    /// This event is published when the presenter tells the service layer that it's updated the
    /// underlying domain objects (the routes in this case). This list of routes is then published
    /// to anybody that cares.
    /// </summary>
    public class RoutePathUpdatedEvent : CompositePresentationEvent<List<RoutePath>>
    {
    }
}
