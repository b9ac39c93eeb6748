/*
 * Order descriptor list that drops four route and stop-sequence columns after the inherited
 * constructor has built them.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class UnassignedOrderPropertyDescriptorList : OrderPropertyDescriptorList
    {
        public UnassignedOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Removal goes by key string, so each key must match the inherited one exactly.
            RemovePropertyDescriptor("route_identifier");
            RemovePropertyDescriptor("route_description");
            RemovePropertyDescriptor("stop_sequence_number");
            RemovePropertyDescriptor("stop_planned_sequence_number");
        }
    }
}
