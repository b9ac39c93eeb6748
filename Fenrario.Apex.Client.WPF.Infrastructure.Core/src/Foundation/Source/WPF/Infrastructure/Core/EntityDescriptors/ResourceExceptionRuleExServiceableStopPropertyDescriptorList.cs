/*
 * Binds the shared filter-stop descriptor list base to serviceable stops, pairing
 * ExceptionRuleFilterServiceableStop with the serviceable stop property list. The constructor only
 * forwards its container, region context and stop list to that base.
 */
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ResourceExceptionRuleExServiceableStopPropertyDescriptorList : ResourceExceptionRuleExFilterStopPropertyDescriptorList
        <ExceptionRuleFilterServiceableStop, ServiceableStopPropertyDescriptorList, ServiceableStop>
    {
        public ResourceExceptionRuleExServiceableStopPropertyDescriptorList( IUnityContainer container,
            SingleRegionContext regionContext, ServiceableStopPropertyDescriptorList stopPropertyDescriptorList )
            : base( container, regionContext, stopPropertyDescriptorList )
        {
        }
    }
}
