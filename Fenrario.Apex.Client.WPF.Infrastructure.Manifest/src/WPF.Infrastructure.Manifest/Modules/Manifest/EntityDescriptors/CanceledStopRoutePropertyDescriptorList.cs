/*
 * Descriptor list for CanceledStopRoute entities that takes its setup from the route descriptors.
 * During construction it resolves the Route descriptor list from the Unity container and passes it
 * to Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using MSUnity = Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors
{
    public class CanceledStopRoutePropertyDescriptorList : EntityPropertyDescriptorList<CanceledStopRoute>
    {
        public CanceledStopRoutePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            var routeDescriptors = container.Resolve<EntityPropertyDescriptorList<Route>>();
            // Initialize runs inside the constructor, so the descriptors are ready once
            // construction returns.
            Initialize(routeDescriptors, null, false, true);
        }
    }
}
