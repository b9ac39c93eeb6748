/*
 * Builds the TransferOrder descriptor list on a copy of the Order descriptors resolved from the
 * container. It adds separate pickup and delivery descriptors for location, service-window
 * overrides and additional service time. It then adjusts or removes three inherited Order entries.
 * The mass-edit flags of four new descriptors depend on the current user's permissions, read when
 * the instance is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class TransferOrderPropertyDescriptorList : EntityPropertyDescriptorList<TransferOrder>
    {
        #region EntityDescriptors

        /// <summary>
        /// Pickup and delivery locations are strings hidden by default in the list view and plot
        /// info, and they cannot be mass edited.
        /// </summary>
        protected readonly EntityPropertyDescriptor _pickupLocation = new EntityPropertyDescriptor("pickup_location", "PickupLocation", typeof(TransferOrder))
        {
            ListViewDisplay = DisplayMode.ShowHidden,
            PlotInfoDisplay = DisplayMode.ShowHidden,
            Title = ProjectResources.PickupLocationTitle,
            Type = typeof(String),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _deliveryLocation = new EntityPropertyDescriptor("delivery_location", "DeliveryLocation", typeof(TransferOrder))
        {
            ListViewDisplay = DisplayMode.ShowHidden,
            PlotInfoDisplay = DisplayMode.ShowHidden,
            Title = ProjectResources.DeliveryLocationTitle,
            Type = typeof(String),
            AllowMassEdit = false
        };

        /// <summary>
        /// AllowMassEdit is fixed at construction from CanModifyServiceWindow, so a later
        /// permission change does not reach an existing list.
        /// </summary>
        private readonly EntityPropertyDescriptor _pickupTimeWindowClientDetailOverrides = new EntityPropertyDescriptor("pickup_time_window_client_detail_overrides", "PickupTimeWindowClientDetailOverrides", typeof(SimpleOrder)) { Title = ProjectResources.PickupServiceWindowOverridesTitle, ListViewDisplay = DisplayMode.ShowHidden, PlotInfoDisplay = DisplayMode.ShowHidden, Type = typeof(Interfaces.IEntityDetails<TimeWindowClientDetail>), IsQueryable = false, AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow) };
        private readonly EntityPropertyDescriptor _deliveryTimeWindowClientDetailOverrides = new EntityPropertyDescriptor("delivery_time_window_client_detail_overrides", "DeliveryTimeWindowClientDetailOverrides", typeof(SimpleOrder)) { Title = ProjectResources.DeliveryServiceWindowOverridesTitle, ListViewDisplay = DisplayMode.ShowHidden, PlotInfoDisplay = DisplayMode.ShowHidden, Type = typeof(Interfaces.IEntityDetails<TimeWindowClientDetail>), IsQueryable = false, AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow) };
        /// <summary>
        /// The grid sums this TimeSpan column with DevExpress's SummaryItemType.Sum. Input goes
        /// through OrderBase.AdditionalServiceTimeValidator, and mass edit depends on
        /// CanModifyServiceTime. The pickup field below is set up the same way.
        /// </summary>
        protected readonly EntityPropertyDescriptor _deliveryAdditionalServiceTime = new EntityPropertyDescriptor("delivery_additional_service_time", "DeliveryAdditionalServiceTime", typeof(TransferOrder))
        {
            Title = ProjectResources.DeliveryAdditionalServiceTimeTitle,
            Type = typeof(TimeSpan),
            SummaryType = DevExpress.Data.SummaryItemType.Sum,
            ValidationRule = OrderBase.AdditionalServiceTimeValidator,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime)
        };
        protected readonly EntityPropertyDescriptor _pickupAdditionalServiceTime = new EntityPropertyDescriptor("pickup_additional_service_time", "PickupAdditionalServiceTime", typeof(TransferOrder))
        {
            Title = ProjectResources.PickupAdditionalServiceTimeTitle,
            Type = typeof(TimeSpan),
            SummaryType = DevExpress.Data.SummaryItemType.Sum,
            ValidationRule = OrderBase.AdditionalServiceTimeValidator,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime)
        };

        #endregion
        public TransferOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // ToList takes a fresh list from the resolved Order descriptors, and the collection
            // initializer then appends the six transfer fields after them.
            List<EntityPropertyDescriptor> additionalProperties = new List<EntityPropertyDescriptor>(container.Resolve<EntityPropertyDescriptorList<Order>>().ToList())
            {
                _pickupLocation,
                _deliveryLocation,
                _pickupTimeWindowClientDetailOverrides,
                _deliveryTimeWindowClientDetailOverrides,
                _pickupAdditionalServiceTime,
                _deliveryAdditionalServiceTime
            };
            // Single throws InvalidOperationException if the Order list has no
            // "line_item_preference" entry or has more than one.
            additionalProperties.Single(d => d.Identifier == "line_item_preference").AllowMassEdit = false;
            AddRange(additionalProperties);
            // The removals run after AddRange, so they act on entries that came in from the Order
            // list. The Order-level "additional_service_time" is dropped in favour of the pickup
            // and delivery versions, and "priority_override" is dropped altogether.
            RemoveAll(pd => pd.Identifier == "additional_service_time");
            RemoveAll(pd => pd.Identifier == "priority_override");
        }
    }
}
