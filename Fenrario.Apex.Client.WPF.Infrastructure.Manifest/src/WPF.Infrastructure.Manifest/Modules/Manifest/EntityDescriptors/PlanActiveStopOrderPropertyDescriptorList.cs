/*
 * A separate type over StopOrderPropertyDescriptorList whose constructor passes the container and
 * region context through and does no further setup of its own.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors
{
    public class PlanActiveStopOrderPropertyDescriptorList : StopOrderPropertyDescriptorList
    {
        public PlanActiveStopOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
        }
    }
}
