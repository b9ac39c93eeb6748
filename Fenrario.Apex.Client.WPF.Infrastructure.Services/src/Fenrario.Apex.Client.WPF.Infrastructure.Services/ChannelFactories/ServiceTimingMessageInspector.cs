/*
 * Times each outgoing WCF request on a logger named ServiceTimer. Before sending, it opens an info
 * scope labelled with the contract name and the last segment of the SOAP action, and hands that
 * scope to WCF as correlation state. After the reply arrives, it logs the HTTP Content-Length at
 * debug level and disposes the scope, which closes the timing. Each BeforeSendRequest return value
 * must therefore come back as the correlationState of the matching AfterReceiveReply.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    internal class ServiceTimingMessageInspector : IClientMessageInspector
    {
        private readonly ICustomLogger _logger;

        private readonly string _serviceName;

        private const string _loggerName = "ServiceTimer";

        public ServiceTimingMessageInspector(IUnityContainer container, ClientRuntime clientRuntime)
        {
            // Note: We need to have a separate logger for logging performance metrics
            ICustomLogger logger = container.Resolve<ICustomLogger>();
            // The logger is renamed before being kept, so timing entries go under ServiceTimer
            // rather than the resolved logger's default name.
            logger.SetLoggerName(_loggerName);
            _logger = logger;

            _serviceName = clientRuntime.ContractName;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var uri = new Uri(request.Headers.Action);
            return _logger.CreateInfoScope(String.Format("{0}.{1}", _serviceName, uri.Segments[uri.Segments.Length - 1]));
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
		{
            var responseHeader = reply.Properties["httpResponse"] as HttpResponseMessageProperty;
            if (responseHeader != null)
            {
                // The header value is logged as text exactly as received.
                string sizeInByte = responseHeader.Headers["Content-Length"];
                _logger.LogDebug(String.Format("Reply size: {0}", sizeInByte));
            }
            ((IDisposable)correlationState).Dispose();
        }
    }
}
