/*
 * Describes the two columns for service-location equipment-type restrictions: the related order
 * class, and a restriction string shown through its own renderer. The descriptor list is an
 * instance field that its initializer fills before the constructor body runs, and the constructor
 * passes it to Initialize with null as the options argument.
 */
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ServiceLocationEquipmentTypeRestrictionPropertyDescriptorList : EntityPropertyDescriptorList<ServiceLocationEquipmentTypeRestriction>
    {
        public ServiceLocationEquipmentTypeRestrictionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext): base(container, regionContext)
       {
            // Instance field initializers run before the base constructor, so _propertyDescriptors
            // is already filled when Initialize is called here.
            Initialize(_propertyDescriptors, null, false, true);
        }

		#region Private members

		/// <summary>
		/// A new list is built for each instance, so no descriptor object is shared between
		/// instances.
		/// </summary>
		private System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors = new System.Collections.Generic.List<EntityPropertyDescriptor>
                                   {
                                       new RelatedEntityPropertyDescriptor("order_class", "OrderClass", typeof(ServiceLocationEquipmentTypeRestriction))
                                       {
                                           // The order-class column gets sort index 0. The
                                           // restriction column below has AllowSorting and
                                           // IsQueryable turned off and uses
                                           // IEquipmentTypeRestrictionsRenderer as its display
                                           // template type.
                                           Title = ProjectResources.OrderClassTitle, 
                                           Type = typeof(OrderClass),
                                           ListColumnSortIndex = 0,
                                           DescriberProperties = EntityDescriber.GetDescriberProperties<OrderClass>("OrderClass")
                                       },
                                       new EntityPropertyDescriptor("restriction", "Restriction", typeof(ServiceLocationEquipmentTypeRestriction))
                                       {
                                           AllowSorting = false,
                                           IsQueryable = false,
                                           Title = ProjectResources.OrderClassEquipmentTypeRestrictionsTitle,
                                           Type = typeof(string),
                                           DisplayDataTemplateType = typeof(IEquipmentTypeRestrictionsRenderer)
                                       }
                                   };
		#endregion
	}
}
