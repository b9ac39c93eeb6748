using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// A LifetimeManager for a region context scoped to the entire user session.
    /// </summary>
    public class RegionContextLifetimeManager : UserSessionLifetimeManager 
    {
    }

    /// <summary>
    /// A LifetimeManager for a routing session scoped to the entire user session.
    /// </summary>
    public class RoutingSessionContextLifetimeManager : UserSessionLifetimeManager
    {
    }

    /// <summary>
    /// A LifetimeManager for a planning session scoped to the entire user session.
    /// </summary>
    public class PlanningSessionContextLifetimeManager : UserSessionLifetimeManager
    {
    }
}
