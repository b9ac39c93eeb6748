/*
 * Binds the shared filter-stop descriptor list base to ordinary stops, pairing
 * ExceptionRuleFilterStop with the stop property list. The constructor passes its container,
 * region context and stop list straight to the base.
 */
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ResourceExceptionRuleExStopPropertyDescriptorList : ResourceExceptionRuleExFilterStopPropertyDescriptorList
        <ExceptionRuleFilterStop, StopPropertyDescriptorList, Stop>
    {
        public ResourceExceptionRuleExStopPropertyDescriptorList( IUnityContainer container,
            SingleRegionContext regionContext, StopPropertyDescriptorList stopPropertyDescriptorList )
            : base( container, regionContext, stopPropertyDescriptorList )
        {
        }
    }
}
