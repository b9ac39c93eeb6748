using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Extensions
{
    /// <summary>
    /// Class that defines all extensions and helper functions for the <see cref="IUnityContainer" /> object.
    /// </summary>
    public static class UnityContainerExtensions
    {
        #region Public Methods

        /// <summary>
        /// Extension to register a client service channel on a unity container so it is WCF channel is created on instantiation.
        /// </summary>
        /// <typeparam name="TChannel">Type of the client service channel.</typeparam>
        /// <param name="container">Unity Container to register.</param>
        /// <param name="endpointUri">Endpoint URI for the web service.</param>
        public static void RegisterApexServiceChannelType<TChannel>(this IUnityContainer container, string endpointUri)
        {
            // The channel is built lazily inside the factory, not at registration. How long one
            // instance is reused is decided by RegionContextLifetimeManager, and the container is
            // handed to the channel factory.
            container.RegisterType<TChannel>(new RegionContextLifetimeManager(),
                new InjectionFactory(c => new ApexServiceChannelFactory<TChannel>().CreateChannel(endpointUri, c)));            
        }

        #endregion
    }
}
