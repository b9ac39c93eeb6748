using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Implements a lifetime manager for instances to last the entire length of the user session.
    /// </summary>
    public class UserSessionLifetimeManager : ContainerControlledLifetimeManager
    {
    }
}
