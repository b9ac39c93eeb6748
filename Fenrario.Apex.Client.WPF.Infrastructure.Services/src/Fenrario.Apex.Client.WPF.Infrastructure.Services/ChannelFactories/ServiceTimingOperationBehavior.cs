/*
 * Endpoint behavior whose only work is client-side: for each client runtime it is applied to, it
 * adds a ServiceTimingMessageInspector built with the held Unity container and that runtime's
 * contract name. The validation, binding-parameter and dispatch hooks are empty, so attaching it
 * to a service endpoint has no effect.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    internal class ServiceTimingOperationBehavior : IEndpointBehavior
    {
        private readonly IUnityContainer _container;

        public ServiceTimingOperationBehavior(IUnityContainer container)
        {
            _container = container;
        }


        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }


        /// <summary>
        /// WCF calls this while building the client runtime, so the inspector is in place before
        /// the first request is sent through the proxy.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new ServiceTimingMessageInspector(_container, clientRuntime));
        }
    }
}
