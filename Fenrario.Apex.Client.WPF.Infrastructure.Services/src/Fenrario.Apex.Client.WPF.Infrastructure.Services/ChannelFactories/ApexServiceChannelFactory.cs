/*
 * Builds a typed WCF client proxy for an endpoint URI over a BasicHttpBinding. The binding's
 * buffer, message-size and reader quotas are raised to Int32.MaxValue, and it switches to
 * transport security when the scheme is https. A compression behavior is attached unless the
 * DisableMessageCompression app setting reads true. A timing behavior that logs every call through
 * a logger from the Unity container is always attached. The object-graph limit of every contract
 * operation is then lifted before the proxy is created.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Microsoft.Practices.Unity;
using WCFCompression;

// for meaning of MaxStringContentLength = 2147483647 (http://msdn.microsoft.com/en-us/library/system.xml.xmldictionaryreadercontext.maxstringcontentlength.aspx)

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// This class is to be used by the Infrastructure layer within Apex to
    /// create ChannelFactories.
    /// </summary>
    public class ApexServiceChannelFactory<TChannel>
    {
        public TChannel CreateChannel(string endpointUri, IUnityContainer container)
        {            
            return CreateChannel(new Uri(endpointUri), container);
        }

        public TChannel CreateChannel(Uri endpointUri, IUnityContainer container)
        {
            var basicHttpBinding = new BasicHttpBinding
            {
                MaxBufferSize = Int32.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = { MaxStringContentLength = Int32.MaxValue, MaxArrayLength = Int32.MaxValue }
            };
            if (endpointUri.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            EndpointAddress endpointAddress = new EndpointAddress(endpointUri);

            ChannelFactory<TChannel> channelFactory = new ChannelFactory<TChannel>(basicHttpBinding, endpointAddress);

            // Convert.ToBoolean returns false for a missing (null) setting, so compression stays
            // on unless the setting exists and is "true"; text that is not a boolean throws
            // FormatException here.
            bool bDisableCompression = Convert.ToBoolean(ConfigurationManager.AppSettings["DisableMessageCompression"]);
            if (!bDisableCompression)
            {
                channelFactory.Endpoint.Behaviors.Add(new CompressionBehavior());
            }

            channelFactory.Endpoint.Behaviors.Add(new ServiceTimingOperationBehavior(container));
            // Without this, large replies could hit the serializer's default item limit even
            // though the binding quotas above allow the bytes.
            foreach (OperationDescription operation in channelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
            }
            // A new ChannelFactory is built on every call; only the proxy is returned and the
            // factory is not kept.
            return channelFactory.CreateChannel();
        }
    }
}
