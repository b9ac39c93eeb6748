/*
 * Builds the SimpleOrder descriptor list by copying every descriptor from the Order list and
 * adding service-location and service-window-override descriptors. It also adds the custom
 * property descriptors of the associated ServiceLocation type. The entries are appended with
 * AddRange, not passed to Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class SimpleOrderPropertyDescriptorList : EntityPropertyDescriptorList<SimpleOrder>
    {
        /// <summary>
        /// Hidden by default in the list view and plot info, and closed to mass edit.
        /// </summary>
        protected readonly EntityPropertyDescriptor _serviceLocation = new EntityPropertyDescriptor("service_location", "ServiceLocation", typeof(SimpleOrder))
        {
            ListViewDisplay = DisplayMode.ShowHidden,
            PlotInfoDisplay = DisplayMode.ShowHidden,
            Title = ProjectResources.ServiceLocation,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// AllowMassEdit reads the user's CanModifyServiceWindow permission once, when the instance
        /// is built, so a later permission change does not reach an existing list.
        /// </summary>
        private readonly EntityPropertyDescriptor _timeWindowClientDetailOverrides = new EntityPropertyDescriptor("time_window_client_detail_overrides", "TimeWindowClientDetailOverrides", typeof(SimpleOrder)) { Title = ProjectResources.ServiceWindowOverridesTitle, ListViewDisplay = DisplayMode.ShowHidden, PlotInfoDisplay = DisplayMode.ShowHidden, Type = typeof(IEntityDetails<TimeWindowClientDetail>), IsQueryable = false, AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow) };
        /// <summary>
        /// A static initializer resolves the Order list once per AppDomain through
        /// ServiceLocator.Current, before the first instance is made, and all instances share it.
        /// The locator must be set up, and the Order list registered, before this type is first
        /// used.
        /// </summary>
        private static EntityPropertyDescriptorList<Order> _orderPropertyDescriptors = ServiceLocator.Current.GetInstance<EntityPropertyDescriptorList<Order>>();

        public SimpleOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The list constructor copies the Order descriptors first, and the collection
            // initializer then appends the two fields after them.
            List<EntityPropertyDescriptor> descriptors = new List<EntityPropertyDescriptor>(_orderPropertyDescriptors)
                                                         {
                                                             _serviceLocation,
                                                             _timeWindowClientDetailOverrides
                                                         };
            // Adds the descriptors that CreateAssociatedEntityCustomPropertyDescriptors returns
            // for ServiceLocation after the Order and SimpleOrder ones.
            descriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));
            AddRange(descriptors);
        }
    }
}
