/*
 * Gives RouteDelayStop the same descriptors and save options as a
 * NonServiceableStopPropertyDescriptorList resolved from the Unity container.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RouteDelayStopPropertyDescriptorList : EntityPropertyDescriptorList<RouteDelayStop>
    {
        public RouteDelayStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Resolving through the container means that list's own dependencies must be
            // registered there.
            NonServiceableStopPropertyDescriptorList nonServiceableStopPropertyList = container.Resolve<NonServiceableStopPropertyDescriptorList>();

            Initialize(nonServiceableStopPropertyList, nonServiceableStopPropertyList.SavePropertyOptions, false);
        }
    }
}
