/*
 * Builds the Stop descriptor list for querying from a freshly constructed
 * StopPropertyDescriptorList. Descriptors with the arrival_time_ or departure_time_ prefix are
 * replaced by date-time display group descriptors, a route identifier is added, and custom service
 * location properties are made non-queryable. The list then goes to Initialize. Afterwards the
 * constructor sets the sorting and filtering rules, removes two sets of unwanted identifiers, and
 * drops duplicates by identifier. It ends by applying queryable flags, some of which depend on the
 * current user's purchased features. The three identifier lists are filled early in the
 * constructor because the later removal and marking steps read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StopQueryPropertyDescriptorList : EntityPropertyDescriptorList<Stop>
    {
        #region Fields

        /// <summary>
        /// Assigned in the constructor and added to the working list just before Initialize; its
        /// Name is StopRouteIdentifier.
        /// </summary>
        protected readonly ClientPropertyDescriptor _routeIdentifier;

        #endregion

        #region Constructor
        public StopQueryPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {

            _routeIdentifier = new ClientPropertyDescriptor(
                "route_Identifier", "StopRouteIdentifier", "StopRouteIdentifier", typeof(Stop))
            {
                Title = ProjectResources.RouteIdentifierTitle,
                Type = typeof(string),
                ListViewLockMode = FixedStyle.Left,
                IsQueryable = true,
                ConsiderForNumericSort = true
            };

            #region Undesired Property Descriptors
            // Identifiers dropped from this list after Initialize: delivery and pickup quantity
            // variants by category, damaged, over, short, difference and percentage, plus
            // cancellation, signature and unserviceable fields. Matching uses List.Contains, so
            // only an exact identifier match is removed.
            _dispatchingPropertyDescriptorIdentifiers = new List<string>()
            {
                "cancelled_reason_code_identifier",
                "distance_to_difference",
                "distance_to_percentage_differencee",
                "has_signature",
                "is_cancelled",
                "is_unserviceable",
                "total_delivery_category1_quantities_size1",
                "total_delivery_category1_quantities_size2",
                "total_delivery_category1_quantities_size3",
                "total_delivery_category2_quantities_size1",
                "total_delivery_category2_quantities_size2",
                "total_delivery_category2_quantities_size3",
                "total_delivery_category3_quantities_size1",
                "total_delivery_category3_quantities_size2",
                "total_delivery_category3_quantities_size3",
                "total_delivery_damaged_quantities_size1",
                "total_delivery_damaged_quantities_size2",
                "total_delivery_damaged_quantities_size3",
                "total_delivery_over_quantities_size1",
                "total_delivery_over_quantities_size2",
                "total_delivery_over_quantities_size3",
                "total_delivery_quantities_difference",
                "total_delivery_quantities_difference_size1",
                "total_delivery_quantities_difference_size2",
                "total_delivery_quantities_difference_size3",
                "total_delivery_quantities_percentage_difference",
                "total_delivery_quantities_percentage_difference_size1",
                "total_delivery_quantities_percentage_difference_size2",
                "total_delivery_quantities_percentage_difference_size3",
                "total_delivery_short_quantities_size1",
                "total_delivery_short_quantities_size2",
                "total_delivery_short_quantities_size3",
                "total_duration_difference",
                "total_pickup_category1_quantities_size1",
                "total_pickup_category1_quantities_size2",
                "total_pickup_category1_quantities_size3",
                "total_pickup_category2_quantities_size1",
                "total_pickup_category2_quantities_size2",
                "total_pickup_category2_quantities_size3",
                "total_pickup_category3_quantities_size1",
                "total_pickup_category3_quantities_size2",
                "total_pickup_category3_quantities_size3",
                "total_pickup_damaged_quantities_size1",
                "total_pickup_damaged_quantities_size2",
                "total_pickup_damaged_quantities_size3",
                "total_pickup_over_quantities_size1",
                "total_pickup_over_quantities_size2",
                "total_pickup_over_quantities_size3",
                "total_pickup_quantities_difference",
                "total_pickup_quantities_difference_size1",
                "total_pickup_quantities_difference_size2",
                "total_pickup_quantities_difference_size3",
                "total_pickup_quantities_percentage_difference",
                "total_pickup_quantities_percentage_difference_size1",
                "total_pickup_quantities_percentage_difference_size2",
                "total_pickup_quantities_percentage_difference_size3",
                "total_pickup_short_quantities_size1",
                "total_pickup_short_quantities_size2",
                "total_pickup_short_quantities_size3",
                "unserviceable_reason_code_identifier"
            };

            // A second removal set of audit, raw data, previous assignment, reason code and fuel
            // identifiers, applied the same way by exact match after Initialize.
            _miscUnwantedPropertyDescriptorIdentifiers = new List<string>()
            {
                "created_by",
                "created_time",
                "distance_data",
                "modified_by",
                "modified_time",
                "planned_distance_data",
                "remaining_size1_data",
                "remaining_size2_data",
                "remaining_size3_data",
                "total_duration_data",
                "total_planned_duration_data",
                "weighted_missed_time_window_metric",
                "distance_to_quality",
                "plan_version",
                "stop_previous_depot_id",
                "stop_previous_territory_id",
                "stop_previous_weeks",
                "stop_reason_code_identifier",
                "fuel_used",
                "fuel_used_to"
            };
            #endregion

            #region Queryable Property Descriptor Identifiers

            // Each entry is passed to SetQueryableProperty at the very end, after removals and
            // deduplication. "orders_locked" is listed here, yet a later feature check can pass it
            // false again.
            _queryablePropertyDescriptorIdentifiers = new List<string>()
            {
                "address_cross_street",
                "address_line_1",
                "address_line_2",
                "arrival_time",
                "begin_date_value",
                "country",
                "departure_time",
                "end_date_value",
                "net_revenue",
                "number_of_orders",
                "orders_locked",
                "planned_running_quantity_after_size1",
                "planned_running_quantity_after_size2",
                "planned_running_quantity_after_size3",
                "planned_sequence_number",
                "running_quantity_after_size1",
                "running_quantity_after_size2",
                "running_quantity_after_size3",
                "sequence_number",
                "service_location_building_delivery_sequence",
                "service_location_description",
                "service_location_identifier",
                "service_location_service_location_category",
                "special_instructions",
                "total_delivery_quantities_size1",
                "total_delivery_quantities_size2",
                "total_delivery_quantities_size3",
                "total_duration",
                "total_fee",
                "total_pickup_quantities_size1",
                "total_pickup_quantities_size2",
                "total_pickup_quantities_size3",
                "total_planned_delivery_quantities_size1",
                "total_planned_delivery_quantities_size2",
                "total_planned_delivery_quantities_size3",
                "total_planned_duration",
                "total_planned_fee",
                "total_planned_pickup_quantities_size1",
                "total_planned_pickup_quantities_size2",
                "total_planned_pickup_quantities_size3"
            };
            #endregion

            // Built directly with the same container and region context instead of being resolved.
            // The prefix test removes any identifier that continues past "arrival_time_" or
            // "departure_time_", while plain "arrival_time" stays because it lacks the trailing
            // underscore.
            var list = new StopPropertyDescriptorList(container, regionContext);
            list.RemoveAll(d => d.Identifier.StartsWith("arrival_time_") || d.Identifier.StartsWith("departure_time_"));

            // Each group supplies four descriptors (local and region, date-time and time), which
            // are added back after the prefixed ones were removed; both groups are built with the
            // same flags and display modes.
            var departureDateTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet(
                "departure_time", "DepartureTime", "DepartureTimeDisplayGroup", true, true, DisplayMode.Invisible, DisplayMode.Serialized);
            var arrivalDateTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet(
                "arrival_time", "ArrivalTime", "ArrivalTimeDisplayGroup", true, true, DisplayMode.Invisible, DisplayMode.Serialized);

            list.AddRange(new List<EntityPropertyDescriptor>
                {
                    departureDateTimeDisplayGroup.LocalDateTime,
                    departureDateTimeDisplayGroup.LocalTime,
                    departureDateTimeDisplayGroup.RegionDateTime,
                    departureDateTimeDisplayGroup.RegionTime,
                    arrivalDateTimeDisplayGroup.LocalDateTime,
                    arrivalDateTimeDisplayGroup.LocalTime,
                    arrivalDateTimeDisplayGroup.RegionDateTime,
                    arrivalDateTimeDisplayGroup.RegionTime,
                });
            
            // The save options passed to Initialize have every property enabled.
            var savePropertyOptions = new StopPropertyOptions();
            savePropertyOptions.EnableAllProperties();

            // Added before the custom-property pass; its Name does not start with
            // ServiceLocationCustomProperties, so it keeps IsQueryable true.
            list.Add(_routeIdentifier);
            // The match is on Name, not Identifier, and the change is made before Initialize.
            foreach (var descriptor in list.FindAll(d => d.Name.StartsWith("ServiceLocationCustomProperties")))
            {
                descriptor.IsQueryable = false;
            }

            Initialize(list, savePropertyOptions);

            // Bound descriptors get AllowSorting true; unbound ones get it only when SortMode is
            // Custom, so an unbound descriptor with any other SortMode gets false. This pass walks
            // the local list, and the coordinate and image_icon settings follow it.
            foreach (var descriptor in list)
            {
                descriptor.AllowSorting = !descriptor.IsUnbound || descriptor.SortMode == DevExpress.XtraGrid.ColumnSortMode.Custom;
            }

            // Find returns the first descriptor with this identifier, and RemoveDuplicates also
            // keeps the first, so the one adjusted here is the one that survives. If none exists,
            // the step is skipped.
            var coordinatePropertyDescriptor = base.Find(d => d.Identifier == "coordinate");
            if (coordinatePropertyDescriptor != null)
            {
                coordinatePropertyDescriptor.AllowAutoFilter = false;
                coordinatePropertyDescriptor.AllowColumnFilter = false;
                coordinatePropertyDescriptor.AllowSorting = false;
            }

            var imageIconPropertyDescriptor = base.Find(d => d.Identifier == "image_icon");
            if (imageIconPropertyDescriptor != null)
            {
                imageIconPropertyDescriptor.AllowAutoFilter = false;
                imageIconPropertyDescriptor.AllowColumnFilter = false;
                imageIconPropertyDescriptor.AllowSorting = false;
            }

            // These removals run on this instance after Initialize, not on the local list; each
            // Contains check scans the whole identifier list.
            RemoveAll((d) => _dispatchingPropertyDescriptorIdentifiers.Contains(d.Identifier));
            RemoveAll((d) => _miscUnwantedPropertyDescriptorIdentifiers.Contains(d.Identifier));

            // Deduplication comes before the queryable marking, so each identifier is marked on
            // the single descriptor that remains.
            RemoveDuplicates();
            SetQueryableProperties();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Marks every listed identifier queryable, then service_location_account with an explicit
        /// ServiceLocation.Account path. Then comes the false pass: orders_locked when
        /// DispatchingManagement is not purchased, wrapped_priority when RouteOptimization is not,
        /// and location_address_locality_postal_code in every case. Because the false calls follow
        /// the loop, orders_locked is first passed true and then false when the feature is missing.
        /// </summary>
        private void SetQueryableProperties()
        {
            foreach (var identifier in _queryablePropertyDescriptorIdentifiers)
            {
                SetQueryableProperty(identifier);
            }

            SetQueryableProperty("service_location_account", "ServiceLocation.Account");
            
            // The user's purchased features are read once per construction, when this method runs
            // from the constructor.
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.DispatchingManagement))
            {
                SetQueryableProperty("orders_locked", false);
            }

            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.RouteOptimization))
            {
                SetQueryableProperty("wrapped_priority", false);
            }

            SetQueryableProperty("location_address_locality_postal_code", false);
        }

        /// <summary>
        /// Keeps the first descriptor of each Identifier group; GroupBy keeps keys in first-seen
        /// order, so [a, b, a'] becomes [a, b] with the order unchanged. ToList materializes the
        /// result before Clear, since the query reads from this same list.
        /// </summary>
        private void RemoveDuplicates()
        {
            var cleanList = this.GroupBy(x => x.Identifier).Select(x => x.First()).ToList();

            Clear();
            AddRange(cleanList);
        }
        #endregion

        #region Private List Members
        /// <summary>
        /// Assigned only in the constructor; the queryable list below is not readonly but is
        /// likewise assigned only there.
        /// </summary>
        private readonly List<String> _dispatchingPropertyDescriptorIdentifiers;
        private readonly List<String> _miscUnwantedPropertyDescriptorIdentifiers;
        private List<String> _queryablePropertyDescriptorIdentifiers;
        #endregion
    }
}
