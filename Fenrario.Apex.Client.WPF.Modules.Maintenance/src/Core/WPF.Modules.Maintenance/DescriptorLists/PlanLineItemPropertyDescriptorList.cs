/*
 * Builds the descriptor list for plan line items by copying every descriptor of an injected
 * line-item list and then dropping the three planned-quantity size columns, so plan grids omit
 * them.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.DescriptorLists
{
   public class PlanLineItemPropertyDescriptorList : EntityPropertyDescriptorList<LineItem>
   {
      public PlanLineItemPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext, EntityPropertyDescriptorList<LineItem> lineItemPropertyDescriptorList)
         : base(container, regionContext)
      {
         AddRange(lineItemPropertyDescriptorList);

         RemovePropertyDescriptor("planned_quantities_size1");
         RemovePropertyDescriptor("planned_quantities_size2");
         RemovePropertyDescriptor("planned_quantities_size3");
      }
   }
}
