/*
 * Defines the grid columns for a list of route-result Stop rows, with every descriptor bound to
 * ServiceableStop member paths. The constructor builds each descriptor with DevExpress grid
 * settings: left-locked columns, unbound columns, sum summaries and custom sort. It assigns each
 * descriptor to a protected readonly field so derived classes can reach single columns. Base-class
 * factories supply the address admin-division, postal code and service-start date-time
 * descriptors. The constructor then assembles one ordered list and passes it to Initialize, which
 * must come last because the list reads every field set above it.
 */
using System.Drawing;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using CommonProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Column set for Stop result rows; nearly all descriptors turn IsQueryable off, and many set
    /// PlotInfoDisplay to Opportunistic rather than leaving the default.
    /// </summary>
    public class SuggestRouteResultsPropertyDescriptorList : EntityPropertyDescriptorList<Stop>
    {
        /// <summary>
        /// Built by the base CreatePostalCodeDescriptor from the business unit's default country
        /// and the locality path, and placed in the list right after the two admin-division
        /// columns.
        /// </summary>
        protected readonly EntityPropertyDescriptor _postalCode;
        protected readonly QuantityPropertyDescriptorSet _remainingQuantities;
        /// <summary>
        /// Holds several date-time descriptors for the service start; only its LocalTime and
        /// LocalDateTime members are put into the column list, so its other members never become
        /// columns here.
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _serviceTimeStartDisplayGroup;

        /// <summary>
        ///     Instantiates <see cref="SuggestRouteResultsPropertyDescriptorList" /> instance.
        /// </summary>
        /// <param name="container">
        ///     Parent container.
        /// </param>
        /// <param name="regionContext">
        ///     Single-region region context.
        /// </param>
        public SuggestRouteResultsPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Related-entity column on the "Account" path; its describer properties come from
            // EntityDescriber for Account, so the cell is drawn by
            // IDomainEntitiesRenderer<Account> from those properties instead of a plain text
            // value.
            _account = new RelatedEntityPropertyDescriptor(
                      "service_location_account",
                      "Account",
                      typeof (ServiceableStop),
                      null)
            {
                Title = CommonProjectResources.AccountTitle,
                Type = typeof (Account),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<Account>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            _addressLine1 = new ClientPropertyDescriptor(
                      "address_line_1",
                      "Location.Address.AddressLine1",
                      "ServiceLocationAddress.AddressLine1",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.AddressLine1Title, 
                PlotInfoDisplay = DisplayMode.Priority, Type = typeof (string), AllowMassEdit = false,
                IsQueryable = false
            };

            _addressLine2 = new ClientPropertyDescriptor(
                      "address_line_2",
                      "Location.Address.AddressLine2",
                      "ServiceLocationAddress.AddressLine2",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.AddressLine2Title,
                PlotInfoDisplay = DisplayMode.Priority,
                Type = typeof (string),
                AllowMassEdit = false,
                IsQueryable = false
            };

            // Five slots must exist before the array is passed by ref to
            // CreateAddressAdminDivisionDescriptors below; of those slots only index 2 and index 0
            // are later added as columns, in that order.
            _addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];

            // Alert-flags column drawn by IAlertFlagsRenderer; its header uses the purchasable
            // renderer tied to the AlertsData feature and BasicRouting module, and auto-filter is
            // off for the flags value.
            _alerts = new EntityPropertyDescriptor(
                      "display_alerts_flags",
                      "ServiceableStopValue.DisplayAlertsFlags",
                      typeof (ServiceableStop))
            {
                DisplayDataTemplateType = typeof (IAlertFlagsRenderer),
                AllowAutoFilter = false,
                IsQueryable = false,
                AllowMassEdit = false,
                Title = CommonProjectResources.AlertsTitle,
                Type = typeof (StopAlertFlags),
                PlotInfoDisplay = DisplayMode.Opportunistic,
                ColumnHeaderTemplateType = typeof (IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.AlertsData,
                PurchasableModule = PurchasableModules.BasicRouting
            };

            // Typed as PersonName and read from the "AlternateContact" path; mass edit is off like
            // the primary contact column.
            _alternateContact = new EntityPropertyDescriptor(
                      "service_location_alternate_contact",
                      "AlternateContact",
                      typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationAlternateContactTitle,
                Type = typeof (PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Takes its display format from
            // ServiceLocation.BuildingDeliverySequenceValidator.Expression, so a change to that
            // validator's expression also changes how this column is formatted.
            _buildingDeliverySequence = new ClientPropertyDescriptor(
                      "service_location_building_delivery_sequence",
                      "ServiceableStopValue.ServiceLocation.BuildingDeliverySequence",
                      "ServiceLocation.BuildingDeliverySequence",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.BuildingDeliverySequenceTitle,
                Type = typeof (int),
                FormatExpression = ServiceLocation.BuildingDeliverySequenceValidator.Expression,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Close time is declared as string, not a time type, so the grid handles it as text;
            // the open time and both time-window pairs follow the same pattern.
            _closeTime = new EntityPropertyDescriptor(
                      "close_time", "ServiceableStopValue.CloseTime", typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.CloseTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Declared unbound with UnboundColumnType.Object, so the grid does not read it as an
            // ordinary bound field; the value is shown by ICoordinateOverrideRenderer and mass
            // edit is off.
            _coordinate = new ClientPropertyDescriptor(
                      "coordinate",
                      "StopCoordinate",
                      "Coordinate",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.CoordinateTitle,
                Type = typeof (Coordinate),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Opportunistic,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof (ICoordinateOverrideRenderer)
            };

            // Primary contact, typed as PersonName from the "Contact" path, with mass edit off.
            _contact = new EntityPropertyDescriptor(
                      "service_location_contact", "Contact", typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationContactTitle,
                Type = typeof (PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Cross street uses the same two-path address pattern as the address lines, but with
            // Opportunistic instead of Priority plot-info display.
            _crossStreet = new ClientPropertyDescriptor(
                      "address_cross_street",
                      "Location.Address.CrossStreet",
                      "ServiceLocationAddress.CrossStreet",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.CrossStreetTitle,
                Type = typeof (string),
                AllowMassEdit = false,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Reads the day from the related Route ("Route.DayOfWeek") as a string; it leaves
            // PlotInfoDisplay unset, so it keeps the descriptor's default.
            _dayOfWeek = new EntityPropertyDescriptor(
                      "day_of_week", "Route.DayOfWeek", typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = CommonProjectResources.DayOfWeekTitle,
                Type = typeof (string),
                IsQueryable = false
            };

            // DayOfWeekFlags value drawn by IDaysOfTheWeekRenderer; auto-filter, column filter and
            // sorting are all turned off for this flags column.
            _deliveryDays = new EntityPropertyDescriptor(
                      "service_location_delivery_days",
                      "ServiceableStopValue.ServiceLocation.DeliveryDays",
                      typeof (RouteTemplate))
            {
                Title = ProjectResources.DeliveryDaysCaption,
                Type = typeof (DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                DisplayDataTemplateType = typeof (IDaysOfTheWeekRenderer),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Localized column whose declared Type is the GeocodeAccuracy enum, while the extra
            // constructor arguments give it a string display type.
            _geocodeAccuracy = new LocalizedPropertyDescriptor(
                      "localized_geocode_accuracy",
                      "GeocodeAccuracy",
                      typeof (ServiceableStop),
                      typeof (string), string.Empty)
            {
                Title = ProjectResources.GeocodeAccuracyTitle,
                Type = typeof (GeocodeAccuracy),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Opportunistic,
                IsQueryable = false
            };

            // Bitmap column (the reason System.Drawing is imported), locked to the left edge with
            // sorting off; the renderer interface is written fully qualified.
            _imageIcon = new EntityPropertyDescriptor(
                      "image_icon", "ImageIcon", typeof (ServiceableStop))
            {
                Title = ProjectResources.TypeTitle,
                Type = typeof (Bitmap),
                IsQueryable = false,
                AllowSorting = false,
                ListViewLockMode = FixedStyle.Left,
                DisplayDataTemplateType = typeof (Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls.IImageIconRenderer)
            };

            // Localized column for StopState, built on the same pattern as geocode accuracy.
            _localizedState = new LocalizedPropertyDescriptor(
                      "localized_state",
                      "State",
                      typeof (ServiceableStop),
                      typeof (string), string.Empty)
            {
                Title = ProjectResources.StopStateTitle,
                Type = typeof (StopState),
                IsQueryable = false,
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Related-entity Location column drawn by IDomainEntitiesRenderer<Location>; unlike
            // the account and location-category columns it sets no DescriberProperties.
            _location = new RelatedEntityPropertyDescriptor(
                      "location", "Location", typeof (ServiceableStop), null)
            {
                Title = ProjectResources.LocationTitle,
                Type = typeof (Location),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<Location>),
                IsQueryable = false
            };

            // Sum summary totals the column, and both cell and summary use the validator's
            // expression as their format; for example, rows with 2, 0 and 5 orders give a summary
            // of 7.
            _numberOfOrders = new ClientPropertyDescriptor(
                      "number_of_orders",
                      "ServiceableStopValue.NumberOfOrders",
                      "NumberOfOrders",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.NumberOfOrdersTitle,
                Type = typeof (int),
                FormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                IsQueryable = false
            };

            // Open time, string-typed like close time.
            _openTime = new EntityPropertyDescriptor(
                      "open_time", "ServiceableStopValue.OpenTime", typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.OpenTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Boolean column whose header uses the purchasable renderer for the OrdersLockedData
            // feature; unlike alerts and priority it names no PurchasableModule.
            _ordersLocked = new ClientPropertyDescriptor(
                      "orders_locked",
                      "ServiceableStopValue.OrdersLocked",
                      "OrdersLocked",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.OrdersLockedToRoute,
                Type = typeof (bool),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic,
                ColumnHeaderTemplateType = typeof (IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.OrdersLockedData
            };

            // Bound to WrappedPreferredRouteIdentifier and drawn by IPreferredRouteIDRenderer;
            // ConsiderForNumericSort is on, and it sets a PurchasableFeature without a purchasable
            // header template. It leaves IsQueryable unset.
            _preferredRouteId = new ClientPropertyDescriptor(
                      "wrapped_preferred_route_identifier",
                      "WrappedPreferredRouteIdentifier",
                      "PreferredRouteIdentifier",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.PreferredRouteIDTitle,
                Type = typeof (string),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof (IPreferredRouteIDRenderer),
                PurchasableFeature = PurchasableFeaturesEx.PlanningEngineData,
                ConsiderForNumericSort = true
            };

            // Priority formatted by ServiceLocation.PriorityValidator.Expression, with a
            // purchasable header for ServiceLocationPriorityData in the BasicRouting module.
            _priority = new ClientPropertyDescriptor(
                      "service_location_priority",
                      "ServiceableStopValue.ServiceLocation.Priority",
                      "ServiceLocation.Priority",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.PriorityTitle,
                Type = typeof (int),
                FormatExpression = ServiceLocation.PriorityValidator.Expression,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic,
                ColumnHeaderTemplateType = typeof (IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.ServiceLocationPriorityData,
                PurchasableModule = PurchasableModules.BasicRouting
            };

            // Graph column whose Type is ServiceableStop itself, handed to
            // IRunningCapacityRenderer; its title is formatted from the capacity-graph resource
            // with the business unit's Size1 alias, and sorting, both filters and mass edit are
            // all off.
            _remainingSize1Graph = new EntityPropertyDescriptor(
                      "remaining_size1_data",
                      "RemainingSize1Data",
                      typeof (ServiceableStop))
            {
                Title =
                      string.Format(
                          ProjectResources.RemainingQuantityCapacityGraphTitle,
                          BusinessUnitAliasTool.Size1),
                Type = typeof (ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof (IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Same as the Size1 graph but for Size2 data and alias; the three graph descriptors
            // should stay identical apart from the size.
            _remainingSize2Graph = new EntityPropertyDescriptor(
                      "remaining_size2_data",
                      "RemainingSize2Data",
                      typeof (ServiceableStop))
            {
                Title =
                      string.Format(
                          ProjectResources.RemainingQuantityCapacityGraphTitle,
                          BusinessUnitAliasTool.Size2),
                Type = typeof (ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof (IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Size3 counterpart of the two graph columns above.
            _remainingSize3Graph = new EntityPropertyDescriptor(
                      "remaining_size3_data",
                      "RemainingSize3Data",
                      typeof (ServiceableStop))
            {
                Title =
                      string.Format(
                          ProjectResources.RemainingQuantityCapacityGraphTitle,
                          BusinessUnitAliasTool.Size3),
                Type = typeof (ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof (IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Route identifier from the related Route, locked to the left with ListColumnSortIndex
            // 0 and numeric-aware sorting on; it leaves IsQueryable unset.
            _routeId = new EntityPropertyDescriptor(
                      "route_identifer", "Route.Identifier", typeof (ServiceableStop))
            {
                Title = ProjectResources.RouteIDTitle,
                Type = typeof (string),
                ListViewLockMode = FixedStyle.Left,
                ListColumnSortIndex = 0,
                ConsiderForNumericSort = true
            };

            // Selectors text column with sorting and column filtering off.
            _selector = new ClientPropertyDescriptor(
                      "selectors",
                      "ServiceableStopValue.Selectors",
                      "Selectors",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.SelectorsTitle,
                Type = typeof (string),
                IsQueryable = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Reads "StopSequenceNumber" with "SequenceNumber" as its second path, and is locked
            // left beside the route identifier and icon.
            _sequenceNumber = new ClientPropertyDescriptor(
                      "sequence_number",
                      "StopSequenceNumber",
                      "SequenceNumber",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.SequenceTitle,
                Type = typeof (int),
                ListViewLockMode = FixedStyle.Left,
                IsQueryable = false
            };

            // Unlike the other related-entity columns, its fourth constructor argument repeats the
            // "Location.LocationCategory" path instead of passing null.
            _locationCategory = new RelatedEntityPropertyDescriptor(
                      "service_location_service_location_category",
                      "Location.LocationCategory",
                      typeof (ServiceableStop), "Location.LocationCategory")
            {
                Title = CommonProjectResources.LocationCategoryTitle,
                Type = typeof (LocationCategory),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<LocationCategory>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // The "G" format string is the standard .NET general format, which renders an enum
            // value such as TimeWindowImportance by its name.
            _serviceWindowImportance = new LocalizedPropertyDescriptor(
                      "localized_time_window_importance",
                      "TimeWindowImportance",
                      typeof (ServiceableStop),
                      typeof (string), string.Empty)
            {
                Title = ProjectResources.TimeWindowImportanceTitle,
                Type = typeof (TimeWindowImportance),
                FormatExpression = "G",
                PlotInfoDisplay = DisplayMode.Opportunistic,
                IsQueryable = false
            };

            // First of four string-typed time-window descriptors (window 1 and 2, open and close),
            // all with mass edit off and Opportunistic display.
            _serviceWindow1CloseTime = new EntityPropertyDescriptor(
                      "time_window1_close_time",
                      "ServiceableStopValue.TimeWindow1CloseTime",
                      typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1CloseTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            _serviceWindow1OpenTime = new EntityPropertyDescriptor(
                      "time_window1_open_time",
                      "ServiceableStopValue.TimeWindow1OpenTime",
                      typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1OpenTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            _serviceWindow2CloseTime = new EntityPropertyDescriptor(
                      "time_window2_close_time",
                      "ServiceableStopValue.TimeWindow2CloseTime",
                      typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2CloseTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            _serviceWindow2OpenTime = new EntityPropertyDescriptor(
                      "time_window2_open_time",
                      "ServiceableStopValue.TimeWindow2OpenTime",
                      typeof (ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2OpenTimeTitle,
                Type = typeof (string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Special instructions text, keeping the default sorting and filtering and the default
            // plot-info display.
            _specialInstructions = new ClientPropertyDescriptor(
                      "special_instructions",
                      "ServiceableStopValue.SpecialInstructions",
                      "SpecialInstructions",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.SpecialInstructionsTitle,
                Type = typeof (string),
                IsQueryable = false
            };

            // Both paths here are "StandardInstructions"; the column is not queryable.
            _standardInstructions = new ClientPropertyDescriptor(
                      "service_location_standard_instructions",
                      "StandardInstructions",
                      "StandardInstructions",
                      typeof (ServiceableStop),
                      null)
            {
                Title = ProjectResources.StandardInstructionsTitle,
                Type = typeof (string),
                IsQueryable = false
            };

            // Plain EntityPropertyDescriptor with the same sort, filter and display settings as
            // the selectors column.
            _uploadSelectors = new EntityPropertyDescriptor(
                      "upload_selectors",
                      "ServiceableStopValue.UploadSelectors",
                      typeof (ServiceableStop))
            {
                Title = CommonProjectResources.UploadSelectorsTitle,
                Type = typeof (string),
                IsQueryable = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                PlotInfoDisplay = DisplayMode.Opportunistic
            };

            // Routing session from the related Route, drawn by
            // IDomainEntitiesRenderer<DailyRoutingSession>; ColumnSortMode.Custom makes the
            // DevExpress grid sort it through its custom-sort handling rather than by value.
            _resultRoutingSession = new RelatedEntityPropertyDescriptor(
                      "result_routing_session", "Route.RoutingSession", typeof (ServiceableStop), null)
            {
                Title = CommonProjectResources.SessionEntityTitleSingular,
                Type = typeof (DailyRoutingSession),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<DailyRoutingSession>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<DailyRoutingSession>("RoutingSession"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Opportunistic,
                SortMode = ColumnSortMode.Custom
            };

            // A readonly field can be passed by ref only inside a constructor, so this call cannot
            // move to another method; it builds the admin-division descriptors on the locality
            // path.
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", false, ref _addressAdminDivisionDescriptors);

            // Dereferences regionContext.BusinessUnit, so a context without a business unit throws
            // a NullReferenceException here, before Initialize runs.
            _postalCode = CreatePostalCodeDescriptor(
                regionContext.BusinessUnit.DefaultCountry, "Location.Address.Locality", false, false);

            // Builds the service-start descriptor set from the "service_start_time" name, the
            // "ServiceStartTime" path and the "ServiceStartTimeDisplayGroup" group, with Default
            // and Opportunistic as the two display modes.
            _serviceTimeStartDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet(
                "service_start_time",
                "ServiceStartTime",
                "ServiceStartTimeDisplayGroup",
                true,
                true,
                DisplayMode.Default,
                DisplayMode.Opportunistic,
                false);

            // The sequence here is what Initialize receives. The three left-locked columns (route
            // id, sequence, icon) lead, and admin-division slot 2 comes before slot 0.
            var propertyDescriptors =
                new System.Collections.Generic.List<EntityPropertyDescriptor>
                {
                    _routeId,
                    _sequenceNumber,
                    _imageIcon,
                    _location,
                    _locationCategory,
                    _account,
                    _numberOfOrders,
                    _priority,
                    _alerts,
                    _resultRoutingSession,
                    _dayOfWeek,
                    _localizedState,
                    _ordersLocked,
                    _specialInstructions,
                    _selector,
                    _uploadSelectors,
                    _openTime,
                    _closeTime,
                    _serviceWindow1OpenTime,
                    _serviceWindow1CloseTime,
                    _serviceWindow2OpenTime,
                    _serviceWindow2CloseTime,
                    _remainingSize1Graph,
                    _remainingSize2Graph,
                    _remainingSize3Graph,
                    _serviceTimeStartDisplayGroup.LocalTime,
                    _serviceTimeStartDisplayGroup.LocalDateTime,
                    _coordinate,
                    _addressLine1,
                    _addressAdminDivisionDescriptors[2],
                    _addressAdminDivisionDescriptors[0],
                    _postalCode,
                    _serviceWindowImportance,
                    _deliveryDays,
                    _buildingDeliverySequence,
                    _preferredRouteId,
                    _addressLine2,
                    _crossStreet,
                    _standardInstructions,
                    _geocodeAccuracy,
                    _contact,
                    _alternateContact
                };

            foreach (var propertyDescriptor in this)
            {
                propertyDescriptor.AllowSorting = false;
            }

            // Runs last, after every field in the list has been assigned above; the list is the
            // only argument taken from this class, the other three are fixed values.
            Initialize(propertyDescriptors, null, false, true);
        }

        /// <summary>
        /// Fields declared after the constructor are still assigned before use, because C# field
        /// order does not affect constructor assignment; all are readonly and protected so derived
        /// lists can reach single columns.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _account;
        protected readonly ClientPropertyDescriptor _addressLine1;
        protected readonly ClientPropertyDescriptor _addressLine2;
        /// <summary>
        /// Five-slot array filled by reference in the constructor; only slots 2 and 0 become
        /// columns.
        /// </summary>
        protected readonly EntityPropertyDescriptor[] _addressAdminDivisionDescriptors;
        protected readonly EntityPropertyDescriptor _alerts;
        protected readonly EntityPropertyDescriptor _alternateContact;
        protected readonly ClientPropertyDescriptor _buildingDeliverySequence;
        protected readonly EntityPropertyDescriptor _closeTime;
        protected readonly ClientPropertyDescriptor _coordinate;
        protected readonly EntityPropertyDescriptor _contact;
        protected readonly ClientPropertyDescriptor _crossStreet;
        protected readonly EntityPropertyDescriptor _dayOfWeek;
        protected readonly EntityPropertyDescriptor _deliveryDays;
        protected readonly LocalizedPropertyDescriptor _geocodeAccuracy;
        protected readonly EntityPropertyDescriptor _imageIcon;
        protected readonly LocalizedPropertyDescriptor _localizedState;
        protected readonly RelatedEntityPropertyDescriptor _location;
        protected readonly ClientPropertyDescriptor _numberOfOrders;
        protected readonly EntityPropertyDescriptor _openTime;
        protected readonly ClientPropertyDescriptor _ordersLocked;
        protected readonly ClientPropertyDescriptor _preferredRouteId;
        protected readonly ClientPropertyDescriptor _priority;
        /// <summary>
        /// Size1 capacity graph; Size2 and Size3 follow as separate fields.
        /// </summary>
        protected readonly EntityPropertyDescriptor _remainingSize1Graph;
        protected readonly EntityPropertyDescriptor _remainingSize2Graph;
        protected readonly EntityPropertyDescriptor _remainingSize3Graph;
        /// <summary>
        /// Route identifier, the first list sort column.
        /// </summary>
        protected readonly EntityPropertyDescriptor _routeId;
        protected readonly ClientPropertyDescriptor _selector;
        protected readonly ClientPropertyDescriptor _sequenceNumber;
        protected readonly RelatedEntityPropertyDescriptor _locationCategory;
        protected readonly LocalizedPropertyDescriptor _serviceWindowImportance;
        protected readonly EntityPropertyDescriptor _serviceWindow1CloseTime;
        protected readonly EntityPropertyDescriptor _serviceWindow1OpenTime;
        protected readonly EntityPropertyDescriptor _serviceWindow2CloseTime;
        protected readonly EntityPropertyDescriptor _serviceWindow2OpenTime;
        protected readonly ClientPropertyDescriptor _specialInstructions;
        protected readonly ClientPropertyDescriptor _standardInstructions;
        protected readonly EntityPropertyDescriptor _uploadSelectors;
        /// <summary>
        /// Routing session column, sorted in custom mode.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _resultRoutingSession;
    }
}
