using System;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation
{
    /// <summary>
    /// Resolution through the service locator that gives nothing, rather than failing, for what it can't resolve.
    /// </summary>
    public static class ServiceLocatorExtensions
    {
        /// <summary>
        /// Any exception from the locator yields default(T): null for reference types, so
        /// "unregistered" and "failed" look alike.
        /// </summary>
        public static T TryResolve<T>(this IServiceLocator serviceLocator)
        {
            try
            {
                return serviceLocator.GetInstance<T>();
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
