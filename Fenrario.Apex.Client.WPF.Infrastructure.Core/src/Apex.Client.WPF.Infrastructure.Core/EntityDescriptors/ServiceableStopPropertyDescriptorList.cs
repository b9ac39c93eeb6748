/*
 * Builds the ServiceableStop descriptor set by reusing the full stop descriptor list. A
 * StopPropertyDescriptorList is constructed with the same container and region context. A
 * left-locked route identifier is added to it, and the result goes to Initialize with all
 * properties enabled. The constructor then sets query flags on many of those descriptors by name.
 * Most are made queryable, two depend on purchased features, and the created and modified audit
 * fields are cleared. Finally, locality descriptors are added under
 * ServiceLocationAddress.Locality, and two localized descriptors are replaced with versions that
 * read through the ServiceLocation. prefix.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides ServiceableStop property information.
    /// </summary>
    public class ServiceableStopPropertyDescriptorList : EntityPropertyDescriptorList<ServiceableStop>
    {
        #region protected field

        /// <summary>
        /// Owned by Stop rather than ServiceableStop and marked not queryable. FixedStyle.Left is
        /// the DevExpress grid setting that fixes the column at the left edge.
        /// </summary>
        protected readonly ClientPropertyDescriptor _routeIdentifier = new ClientPropertyDescriptor(
            "route_Identifier", "RouteIdentifier", "RouteIdentifier", typeof(Stop), null)
        {
            Title = ProjectResources.RouteIdentifierTitle,
            Type = typeof(string),
            ListViewLockMode = FixedStyle.Left,
            IsQueryable = false
        };

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceableStopPropertyDescriptorList" /> class.
        /// </summary>
        public ServiceableStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // A separate StopPropertyDescriptorList instance serves as the source of descriptors.
            // It is built with the container and region context this list received.
            StopPropertyDescriptorList stopDescriptors = new StopPropertyDescriptorList(container, regionContext);
            // The route identifier joins the stop descriptors before Initialize, so it is part of
            // the set this list starts from.
            stopDescriptors.Add(_routeIdentifier);
            StopPropertyOptions options = new StopPropertyOptions();
	        options.EnableAllProperties();
	        // Initialize must come first, because the calls that follow address descriptors from
	        // this set by name.
	        Initialize(stopDescriptors, options);
            // This overload also passes a path, ServiceLocation.Account, as the standard
            // instructions call further down does. The other calls give only the name and the
            // flag.
            SetQueryableProperty("service_location_account", "ServiceLocation.Account", true);
            SetQueryableProperty("sequence_number", true);
            SetQueryableProperty("planned_sequence_number", true);
            SetQueryableProperty("service_location_service_location_category", true);
            SetQueryableProperty("begin_date_value", true);
            SetQueryableProperty("end_date_value", true);
            SetQueryableProperty("number_of_orders", true);
            SetQueryableProperty("service_location_identifier", true);
            SetQueryableProperty("service_location_description", true);
            SetQueryableProperty("service_location_service_time_type", true);
            SetQueryableProperty("service_location_time_window_type", true);
            // HasFlag tests the current user's purchased features. Without LockOrdersEnabled the
            // call is skipped, and orders_locked keeps whatever query setting it had after
            // Initialize.
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.LockOrdersEnabled))
                SetQueryableProperty("orders_locked", true);
            SetQueryableProperty("special_instructions", true);
            SetQueryableProperty("total_planned_fee", true);
            SetQueryableProperty("total_fee", true);

            // Actual and planned duration totals are made queryable together with their absolute
            // and percentage differences.
            SetQueryableProperty("total_duration", true);
            SetQueryableProperty("total_planned_duration", true);
            SetQueryableProperty("total_duration_difference", true);
            SetQueryableProperty("total_duration_percentage_difference", true);
            SetQueryableProperty("planned_service_start_time", true);
            SetQueryableProperty("service_start_time", true);
            SetQueryableProperty("service_location_building_delivery_sequence", true);
            SetQueryableProperty("wrapped_preferred_route_identifier", true);
            // Same pattern as orders_locked: service_location_priority is made queryable only when
            // AllowForOrderBasedAssignmentEnabled is purchased.
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AllowForOrderBasedAssignmentEnabled))
                SetQueryableProperty("service_location_priority", true);
            SetQueryableProperty("service_location_standard_instructions", "ServiceLocation.StandardInstructions", true);
            // Quantities come in three sizes. Planned and actual delivery and pickup totals run
            // size1 to size3, followed by actual and planned running quantities after the stop.
            SetQueryableProperty("total_planned_delivery_quantities_size1", true);
            SetQueryableProperty("total_planned_delivery_quantities_size2", true);
            SetQueryableProperty("total_planned_delivery_quantities_size3", true);
            SetQueryableProperty("total_planned_pickup_quantities_size1", true);
            SetQueryableProperty("total_planned_pickup_quantities_size2", true);
            SetQueryableProperty("total_planned_pickup_quantities_size3", true);
            SetQueryableProperty("total_delivery_quantities_size1", true);
            SetQueryableProperty("total_delivery_quantities_size2", true);
            SetQueryableProperty("total_delivery_quantities_size3", true);
            SetQueryableProperty("total_pickup_quantities_size1", true);
            SetQueryableProperty("total_pickup_quantities_size2", true);
            SetQueryableProperty("total_pickup_quantities_size3", true);
            SetQueryableProperty("running_quantity_after_size1", true);
            SetQueryableProperty("running_quantity_after_size2", true);
            SetQueryableProperty("running_quantity_after_size3", true);
            SetQueryableProperty("planned_running_quantity_after_size1", true);
            SetQueryableProperty("planned_running_quantity_after_size2", true);
            SetQueryableProperty("planned_running_quantity_after_size3", true);
            // Address lines, cross street, the unserviceable and suspended flags, and country are
            // made queryable.
            SetQueryableProperty("address_line_1", true);
            SetQueryableProperty("address_line_2", true);
            SetQueryableProperty("address_cross_street", true);
            SetQueryableProperty("is_unserviceable", true);
            SetQueryableProperty("is_suspended", true);
            SetQueryableProperty("country", true);
            // Delivery category quantities cover categories 1 to 3 for each of the three sizes,
            // nine names. They are followed by three difference and three percentage difference
            // names, and pickup repeats the same fifteen.
            SetQueryableProperty("total_delivery_category1_quantities_size1", true);
            SetQueryableProperty("total_delivery_category1_quantities_size2", true);
            SetQueryableProperty("total_delivery_category1_quantities_size3", true);
            SetQueryableProperty("total_delivery_category2_quantities_size1", true);
            SetQueryableProperty("total_delivery_category2_quantities_size2", true);
            SetQueryableProperty("total_delivery_category2_quantities_size3", true);
            SetQueryableProperty("total_delivery_category3_quantities_size1", true);
            SetQueryableProperty("total_delivery_category3_quantities_size2", true);
            SetQueryableProperty("total_delivery_category3_quantities_size3", true);
            SetQueryableProperty("total_delivery_quantities_difference_size1", true);
            SetQueryableProperty("total_delivery_quantities_difference_size2", true);
            SetQueryableProperty("total_delivery_quantities_difference_size3", true);
            SetQueryableProperty("total_delivery_quantities_percentage_difference_size1", true);
            SetQueryableProperty("total_delivery_quantities_percentage_difference_size2", true);
            SetQueryableProperty("total_delivery_quantities_percentage_difference_size3", true);
            SetQueryableProperty("total_pickup_category1_quantities_size1", true);
            SetQueryableProperty("total_pickup_category1_quantities_size2", true);
            SetQueryableProperty("total_pickup_category1_quantities_size3", true);
            SetQueryableProperty("total_pickup_category2_quantities_size1", true);
            SetQueryableProperty("total_pickup_category2_quantities_size2", true);
            SetQueryableProperty("total_pickup_category2_quantities_size3", true);
            SetQueryableProperty("total_pickup_category3_quantities_size1", true);
            SetQueryableProperty("total_pickup_category3_quantities_size2", true);
            SetQueryableProperty("total_pickup_category3_quantities_size3", true);
            SetQueryableProperty("total_pickup_quantities_difference_size1", true);
            SetQueryableProperty("total_pickup_quantities_difference_size2", true);
            SetQueryableProperty("total_pickup_quantities_difference_size3", true);
            SetQueryableProperty("total_pickup_quantities_percentage_difference_size1", true);
            SetQueryableProperty("total_pickup_quantities_percentage_difference_size2", true);
            SetQueryableProperty("total_pickup_quantities_percentage_difference_size3", true);
            // Over, short and damaged quantities, pickup first and then delivery, three sizes
            // each: eighteen names in all.
            SetQueryableProperty("total_pickup_over_quantities_size1", true);
            SetQueryableProperty("total_pickup_over_quantities_size2", true);
            SetQueryableProperty("total_pickup_over_quantities_size3", true);
            SetQueryableProperty("total_pickup_short_quantities_size1", true);
            SetQueryableProperty("total_pickup_short_quantities_size2", true);
            SetQueryableProperty("total_pickup_short_quantities_size3", true);
            SetQueryableProperty("total_pickup_damaged_quantities_size1", true);
            SetQueryableProperty("total_pickup_damaged_quantities_size2", true);
            SetQueryableProperty("total_pickup_damaged_quantities_size3", true);
            SetQueryableProperty("total_delivery_over_quantities_size1", true);
            SetQueryableProperty("total_delivery_over_quantities_size2", true);
            SetQueryableProperty("total_delivery_over_quantities_size3", true);
            SetQueryableProperty("total_delivery_short_quantities_size1", true);
            SetQueryableProperty("total_delivery_short_quantities_size2", true);
            SetQueryableProperty("total_delivery_short_quantities_size3", true);
            SetQueryableProperty("total_delivery_damaged_quantities_size1", true);
            SetQueryableProperty("total_delivery_damaged_quantities_size2", true);
            SetQueryableProperty("total_delivery_damaged_quantities_size3", true);
            SetQueryableProperty("net_revenue", true);
            // The created and modified audit properties are the only ones this sequence sets to
            // not queryable.
            SetQueryableProperty("created_by", false);
            SetQueryableProperty("created_time", false);
            SetQueryableProperty("modified_by", false);
            SetQueryableProperty("modified_time", false);
            // Locality descriptors are created under ServiceLocationAddress.Locality, after all
            // query flags are set.
            CreateLocalityDescriptors("ServiceLocationAddress.Locality", true, true);

            // The geocode accuracy descriptor from the stop list is removed before its replacement
            // under the same name is added. The replacement reads GeocodeAccuracy through the
            // ServiceLocation. prefix with Stop as owner. Its title is fully qualified because the
            // using directives bring in this assembly's ProjectResources, not the Common.Core one.
            RemovePropertyDescriptor("localized_geocode_accuracy");
            Add(new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(Stop), typeof(string), "ServiceLocation.")
            {
                Title = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.GeocodeAccuracyTitle,
                Type = typeof(GeocodeAccuracy),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.ShowAlways
            });
            // Time window importance is replaced the same way, with the ServiceLocation. prefix
            // and the G format. Its title comes from this assembly's ProjectResources.
            RemovePropertyDescriptor("localized_time_window_importance");
            Add(new LocalizedPropertyDescriptor("localized_time_window_importance", "TimeWindowImportance", typeof(Stop), typeof(string), "ServiceLocation.")
            {
                Title = ProjectResources.TimeWindowImportanceTitle,
                Type = typeof(TimeWindowImportance),
                FormatExpression = "G",
                PlotInfoDisplay = DisplayMode.ShowAlways
            });
        }

        #endregion Public Constructors
    }
}
