/*
 * Builds the column descriptors that describe a stop in the grids and plot-info panels, as a typed
 * list on top of EntityPropertyDescriptorList<Stop>. The constructor creates each descriptor with
 * an identifier, a property path, a title, a type, a renderer and display defaults. It then merges
 * them into one list whose contents depend on configuration and on the user's dispatch and
 * planning permissions, and hands that list to the base Initialize call. After that, sorting is
 * switched off on every entry. Callers may then call SetDispatchPropertiesToVisible to promote the
 * dispatch columns and EnableSorting to turn sorting back on, while the
 * AddCustomPropertyDescriptors override adds the stop's own custom properties.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Each descriptor field is created once per instance, inside the constructor. Most fields are
    /// readonly, so no method can replace a descriptor after construction. Their settings can still
    /// change later, as SetDispatchPropertiesToVisible and EnableSorting do by writing display
    /// modes and sorting flags onto the same objects that the combined list holds.
    /// </summary>
    public class StopPropertyDescriptorList : EntityPropertyDescriptorList<Stop>
    {
        #region Property Descriptors

        /// <summary>
        /// Related-entity column for the account of the stop's service location. Its describer
        /// properties come from EntityDescriber for Account. Like most descriptors here it is not
        /// queryable, which keeps it out of query building, and it is optional in plot info.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _account;
        protected readonly ClientPropertyDescriptor _addressLine1;
        protected readonly ClientPropertyDescriptor _addressLine2;
        protected readonly EntityPropertyDescriptor _stopLocationIdentifier;
        protected readonly EntityPropertyDescriptor _stopLocationdescription;
        /// <summary>
        /// Holds the five address administrative-division descriptors. The constructor allocates
        /// the array with length 5, and CreateAddressAdminDivisionDescriptors fills it in place
        /// through a ref argument. Every index from 0 to 4 is later read by position when the
        /// combined list is built, so the array must have exactly five filled slots before that
        /// list is assembled.
        /// </summary>
        protected readonly EntityPropertyDescriptor[] _addressAdminDivisionDescriptors;
        protected readonly EntityPropertyDescriptor _alerts;
        protected readonly EntityPropertyDescriptor _alternateContact;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _arrivalTimeDisplayGroup;
        protected readonly ClientPropertyDescriptor _beginDateValue;
        protected readonly ClientPropertyDescriptor _buildingDeliverySequence;
        protected readonly EntityPropertyDescriptor _closeTime;
        protected readonly ClientPropertyDescriptor _coordinate;
        protected readonly EntityPropertyDescriptor _consignee;
        protected readonly EntityPropertyDescriptor _contact;
        protected readonly ClientPropertyDescriptor _country;
        protected readonly ClientPropertyDescriptor _crossStreet;
        protected readonly EntityPropertyDescriptor _deliveryDays;
        protected readonly QuantityPropertyDescriptorSet _deliveryQuantities;
        protected readonly QuantityPropertyDescriptorSet _deliveryQuantitiesDifference;
        protected readonly QuantityPropertyDescriptorSet _pickupQuantitiesDifference;
        protected readonly QuantityPropertyDescriptorSet _deliveryQuantitiesPercentageDifference;
        protected readonly QuantityPropertyDescriptorSet _pickupQuantitiesPercentageDifference;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _departureTimeDisplayGroup;
        protected readonly ClientPropertyDescriptor _distanceTo;
        protected readonly ClientPropertyDescriptor _distanceToQuality;
        protected readonly ClientPropertyDescriptor _arrivalTimeQuality;
        protected readonly ClientPropertyDescriptor _departureTimeQuality;
        protected readonly EntityPropertyDescriptor _distanceToDifference;
        protected readonly EntityPropertyDescriptor _distanceToPercentageDifference;
        protected readonly EntityPropertyDescriptor _distanceToGraph;
        protected readonly ClientPropertyDescriptor _endDateValue;
        protected readonly LocalizedPropertyDescriptor _geocodeAccuracy;
        protected readonly EntityPropertyDescriptor _imageIcon;
        /// <summary>
        /// Paired with the raw _state descriptor below. Both descriptors point at the same "State"
        /// path: this one shows a localized string of the StopState value, and _state keeps the
        /// enum itself as a virtual column.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _localizedState;
        protected readonly RelatedEntityPropertyDescriptor _location;
        protected readonly EntityPropertyDescriptor _missedServiceWindowDuration;
        protected readonly EntityPropertyDescriptor _missedServiceWindowGraph;
        protected readonly ClientPropertyDescriptor _numberOfOrders;
        protected readonly EntityPropertyDescriptor _maxUrgency;
        protected readonly EntityPropertyDescriptor _openTime;
        protected readonly ClientPropertyDescriptor _ordersLocked;
        /// <summary>
        /// Unlike its neighbours, this field is private, so subclasses that reach the other
        /// descriptors directly cannot reach the equipment-type restriction column this way.
        /// </summary>
        private readonly ClientPropertyDescriptor _equipmentTypeRestrictions;
        protected readonly ClientPropertyDescriptor _workerRestrictions;
        protected readonly QuantityPropertyDescriptorSet _pickupQuantities;
        protected readonly EntityPropertyDescriptor _postalCode;
        protected readonly ClientPropertyDescriptor _preferredRouteId;
        protected readonly ClientPropertyDescriptor _priority;
        protected readonly QuantityPropertyDescriptorSet _remainingQuantities;
        protected readonly EntityPropertyDescriptor _remainingSize1Graph;
        protected readonly EntityPropertyDescriptor _remainingSize2Graph;
        protected readonly EntityPropertyDescriptor _remainingSize3Graph;
        protected readonly ClientPropertyDescriptor _selector;
        protected readonly ClientPropertyDescriptor _sequenceNumber;
        protected readonly EntityPropertyDescriptor _serviceLocationAddress;
        protected readonly RelatedEntityPropertyDescriptor _locationCategory;
        protected readonly RelatedEntityPropertyDescriptor _serviceLocationServiceTimeType;
        protected readonly RelatedEntityPropertyDescriptor _serviceLocationTimeWindowType;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _serviceTimeStartDisplayGroup;
        protected readonly LocalizedPropertyDescriptor _serviceWindowImportance;
        protected readonly EntityPropertyDescriptor _serviceWindow1CloseTime;
        protected readonly EntityPropertyDescriptor _serviceWindow1OpenTime;
        protected readonly EntityPropertyDescriptor _serviceWindow2CloseTime;
        protected readonly EntityPropertyDescriptor _serviceWindow2OpenTime;
        protected readonly ClientPropertyDescriptor _specialInstructions;
        protected readonly ClientPropertyDescriptor _standardInstructions;
        protected readonly ClientPropertyDescriptor _totalFee;
        protected readonly ClientPropertyDescriptor _totalFixedServiceTime;
        protected readonly ClientPropertyDescriptor _totalServiceTime;
        protected readonly EntityPropertyDescriptor _totalServiceTimeDifference;
        protected readonly EntityPropertyDescriptor _totalServiceTimePercentageDifference;
        protected readonly EntityPropertyDescriptor _totalServiceTimeGraph;
        protected readonly ClientPropertyDescriptor _totalVariableServiceTime;
        protected readonly EntityPropertyDescriptor _travelTimeTo;
        protected readonly EntityPropertyDescriptor _uploadSelectors;
        protected readonly EntityPropertyDescriptor _zone;
        protected readonly ClientPropertyDescriptor _netRevenue;
        protected readonly EntityPropertyDescriptor _fuelUsed;
        protected readonly EntityPropertyDescriptor _fuelUsedTo;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedArrivalTimeDisplayGroup;
        protected readonly QuantityPropertyDescriptorSet _plannedDeliveryQuantities;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedDepartureTimeDisplayGroup;
        protected readonly ClientPropertyDescriptor _plannedDistanceTo;
        protected readonly EntityPropertyDescriptor _plannedDistanceGraph;
        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowDuration;
        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowGraph;
        protected readonly QuantityPropertyDescriptorSet _plannedPickupQuantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory1Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory2Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory3Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory1Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory2Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory3Quantities;
        protected readonly QuantityPropertyDescriptorSet _plannedRemainingQuantities;
        protected readonly QuantityPropertyDescriptorSet _totalPickupOverQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _totalPickupShortQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _totalPickupDamagedQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryOverQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryShortQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryDamagedQuantityDescriptors;
        protected readonly ClientPropertyDescriptor _plannedSequenceNumber;
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedServiceTimeStartDisplayGroup;
        protected readonly EntityPropertyDescriptor _plannedTravelTimeTo;
        protected readonly EntityPropertyDescriptor _tollCost;
        protected readonly EntityPropertyDescriptor _plannedTollCost;
        protected readonly ClientPropertyDescriptor _totalPlannedFee;
        protected readonly ClientPropertyDescriptor _totalPlannedFixedServiceTime;
        protected readonly ClientPropertyDescriptor _totalPlannedServiceTime;
        protected readonly EntityPropertyDescriptor _totalPlannedServiceTimeGraph;
        protected readonly ClientPropertyDescriptor _totalPlannedVariableServiceTime;
        protected readonly ClientPropertyDescriptor _stopRoutedWeeks;
        protected readonly ClientPropertyDescriptor _stopRoutedDays;
        protected readonly ClientPropertyDescriptor _stopPreviousDays;
        protected readonly ClientPropertyDescriptor _stopPreviousWeeks;
        protected readonly ClientPropertyDescriptor _stopPreviousDepotId;
        protected readonly ClientPropertyDescriptor _stopPreviousTerritoryId;
        protected readonly ClientPropertyDescriptor _stopTotalWaitTime;
        protected readonly ClientPropertyDescriptor _stopServicePatternSet;
        protected readonly EntityPropertyDescriptor _templateStopSequenceNumber;
        /// <summary>
        /// Planning-only columns. Unlike the other descriptor fields, this list is neither readonly
        /// nor private. Its members are appended to the final list only when the user has planning
        /// permission, and only after the dispatch filtering, so they never pass through the Except
        /// step that removes repeated entries.
        /// </summary>
        protected List<EntityPropertyDescriptor> _strategicPropertyDescriptors;

        protected readonly EntityPropertyDescriptor _arrivalTime;
        protected readonly EntityPropertyDescriptor _departureTime;
        protected readonly EntityPropertyDescriptor _arrivalTimeDifference;
        protected readonly EntityPropertyDescriptor _arrivalTimePercentageDifference;
        protected readonly EntityPropertyDescriptor _departureTimeDifference;
        protected readonly EntityPropertyDescriptor _departureTimePercentageDifference;
        protected readonly RelatedEntityPropertyDescriptor _depot;
        protected readonly EntityPropertyDescriptor _plannedArrivalTime;
        protected readonly EntityPropertyDescriptor _plannedDepartureTime;
        protected readonly ClientPropertyDescriptor _plannedServiceStartTime;
        protected readonly RelatedEntityPropertyDescriptor _serviceLocation;
        protected readonly RelatedEntityPropertyDescriptor _maintenanceLocation;
        protected readonly RelatedEntityPropertyDescriptor _layoverLocation;
        protected readonly ClientPropertyDescriptor _serviceStartTime;
        protected readonly EntityPropertyDescriptor _state;
        protected readonly EntityPropertyDescriptor _engineHours;
        protected readonly EntityPropertyDescriptor _engineHoursTo;
        protected readonly EntityPropertyDescriptor _hazmatTypeFlags;
        protected readonly EntityPropertyDescriptor _isCancelled;
        protected readonly EntityPropertyDescriptor _cancelledReasonCodeId;
        protected readonly ClientPropertyDescriptor _isUnserviceable;
        protected readonly EntityPropertyDescriptor _unserviceableReasonCodeId;
        protected readonly ClientPropertyDescriptor _isSuspended;
        protected readonly EntityPropertyDescriptor _stopReasonCodeId;
        protected readonly ClientPropertyDescriptor _hasSignature;
        protected readonly ClientPropertyDescriptor _skipSignature;
        protected readonly EntityPropertyDescriptor _planVersion;
        protected readonly EntityPropertyDescriptor _tripNumber;
        protected readonly EntityPropertyDescriptor _weightedMissedServiceWindowMetric;
        /// <summary>
        /// Key column that is added only when the static DisplayEntityKeys setting is true. It is
        /// then appended after every other fixed descriptor and before the permission filtering.
        /// </summary>
        protected readonly EntityPropertyDescriptor _entityKeyDescriptor;

        #endregion Property Descriptors

        #region Constants

        /// <summary>
        /// Public names for the actual missed-window duration and graph descriptors, which are
        /// built with these exact strings as their identifiers. Other code can refer to those
        /// columns through these fields instead of repeating the literals. They are static readonly
        /// rather than const, so referencing assemblies read the values at run time.
        /// </summary>
        public static readonly string MissedTimeWindowIdentifier = "missed_time_window";
        public static readonly string MissedTimeWindowGraphIdentifier = "missed_time_window_graph";

        /// <summary>
        /// Planned counterparts of the identifiers above, used as the identifiers of the planned
        /// missed-window duration and planned missed-window graph descriptors.
        /// </summary>
        public static readonly string PlannedMissedTimeWindowIdentifier = "planned_missed_time_window";
        public static readonly string PlannedMissedTimeWindowGraphIdentifier = "planned_missed_time_window_graph";

        #endregion

        #region Fields

        /// <summary>
        /// Dispatch-only descriptors. The constructor uses this list to strip them from the
        /// combined list when the user lacks dispatch permission. SetDispatchPropertiesToVisible
        /// uses it to raise their display modes. It holds the same object references that go into
        /// the combined list, so changes made through it show up in the list's entries.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _dispatchPropertyDescriptors;

        /// <summary>
        /// Set once by the static constructor and shared by every instance. A change to the
        /// DisplayEntityKeys setting after the type is first used has no effect until the
        /// application domain restarts.
        /// </summary>
        private static readonly bool _displayEntityKeys;

        /// <summary>
        /// Kept only so that CreateHazmatClassDescriptor can read the business unit's default
        /// country. It is assigned before that method can run.
        /// </summary>
        private readonly SingleRegionContext _regionContext;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A missing DisplayEntityKeys setting falls back to the text "false". Convert.ToBoolean
        /// accepts only "true" or "false", in any letter case and with surrounding white space. Any
        /// other text throws FormatException here, which surfaces as a TypeInitializationException
        /// the first time the type is touched.
        /// </summary>
        static StopPropertyDescriptorList()
        {
            _displayEntityKeys = Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayEntityKeys"] ?? "false");
        }

        /// <summary>
        /// The steps run in a fixed order. First the fixed descriptors are created and the region
        /// context is stored. Then the hazmat setting is read and the dispatch and planning groups
        /// are built, followed by the address, postal-code, quantity and date-time sets made
        /// through base helpers. The scoring descriptor is cleared if it is switched off, and
        /// finally everything is combined, filtered and initialized. The container is passed to the
        /// base constructor and is otherwise used here only to resolve SystemInfo.
        /// </summary>
        public StopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Related-entity descriptor typed as Account. It is rendered by the generic
            // IDomainEntitiesRenderer for Account, and its describer properties are looked up
            // under the name "Account". It can be edited in bulk, because AllowMassEdit is not
            // set.
            _account = new RelatedEntityPropertyDescriptor("service_location_account", "Account", typeof(Stop))
            {
                Title = ProjectResources.AccountTitle,
                Type = typeof(Account),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The two address-line columns are built alike. Both are virtual in plot info, cannot
            // be mass-edited and are not queryable. The ClientPropertyDescriptor constructor takes
            // a second path string after the first; here that second path is the
            // ServiceLocationAddress member rather than the Location.Address member.
            _addressLine1 = new ClientPropertyDescriptor("address_line_1", "Location.Address.AddressLine1", "ServiceLocationAddress.AddressLine1", typeof(ServiceableStop))
            {
                Title = ProjectResources.AddressLine1Title,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

            _addressLine2 = new ClientPropertyDescriptor("address_line_2", "Location.Address.AddressLine2", "ServiceLocationAddress.AddressLine2", typeof(Stop))
            {
                Title = ProjectResources.AddressLine2Title,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

            // The service location identifier and description are virtual in both list view and
            // plot info, are not queryable and are read-only for mass edit. The identifier and
            // description descriptors differ only in path and title.
            _stopLocationIdentifier = new EntityPropertyDescriptor("service_location_identifier", "ServiceLocationIdentifier", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.LocationIdentifierTitle,
                Type = typeof(string),
                IsQueryable = false
            };

            _stopLocationdescription = new EntityPropertyDescriptor("service_location_description", "ServiceLocationDescription", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.LocationDescriptionTitle,
                Type = typeof(string),
                IsQueryable = false
            };

            // Exactly five slots are allocated before CreateAddressAdminDivisionDescriptors fills
            // them. The combined list reads indexes 0 through 4, so with a shorter array those
            // reads would throw IndexOutOfRangeException.
            _addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];

            // Alert flags column drawn by IAlertFlagsRenderer, with auto filter, query and mass
            // edit turned off. Its header uses IPurchasableColumnHeaderRenderer tied to the
            // OverlappingTimeWindows feature in the DispatchExecution module. The orders-locked,
            // equipment restriction, priority and signature columns use the same header pattern
            // with their own features.
            _alerts = new EntityPropertyDescriptor("display_alerts_flags", "DisplayAlertsFlags", typeof(Stop))
            {
                DisplayDataTemplateType = typeof(IAlertFlagsRenderer),
                AllowAutoFilter = false,
                IsQueryable = false,
                AllowMassEdit = false,
                Title = ProjectResources.AlertsTitle,
                Type = typeof(StopAlertFlags),
                PlotInfoDisplay = DisplayMode.Optional,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.OverlappingTimeWindows,
                PurchasableModule = PurchasableModules.DispatchExecution
            };

            // Alternate contact and contact (further down) are both PersonName values read from
            // the stop. They are optional in plot info and are excluded from queries and mass
            // edit.
            _alternateContact = new EntityPropertyDescriptor("service_location_alternate_contact", "AlternateContact", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationAlternateContactTitle,
                Type = typeof(PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Shown as IDate but given typeof(DateTime) as an extra constructor argument, whereas
            // the end date passes typeof(DateTime?). Format and validation both come from the same
            // validator, so the displayed format and the accepted values stay in step if that
            // validator changes.
            _beginDateValue = new ClientPropertyDescriptor("begin_date_value", "ServiceableStopValue.BeginDateValue", "BeginDate", typeof(Stop), typeof(DateTime))
            {
                Title = ProjectResources.BeginDateTitle,
                Type = typeof(IDate),
                FormatExpression = ServiceableStop.BeginDateValueValidator.Expression,
                ValidationRule = ServiceableStop.BeginDateValueValidator,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Integer column formatted by the service location's
            // BuildingDeliverySequenceValidator. No ValidationRule is attached, so only the format
            // comes from that validator.
            _buildingDeliverySequence = new ClientPropertyDescriptor("service_location_building_delivery_sequence", "ServiceableStopValue.ServiceLocation.BuildingDeliverySequence", "ServiceLocation.BuildingDeliverySequence", typeof(Stop))
            {
                Title = ProjectResources.BuildingDeliverySequenceTitle,
                Type = typeof(int),
                FormatExpression = ServiceLocation.BuildingDeliverySequenceValidator.Expression,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The open and close times (open is below) are plain string columns taken from the
            // serviceable stop value, not time types. Filtering and sorting on them therefore work
            // on text.
            _closeTime = new EntityPropertyDescriptor("close_time", "ServiceableStopValue.CloseTime", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Unbound column whose value is an object rather than a bound field, drawn by
            // ICoordinateOverrideRenderer. It is optional in plot info and is excluded from mass
            // edit and queries.
            _coordinate = new ClientPropertyDescriptor("coordinate", "StopCoordinate", "Coordinate", typeof(Stop))
            {
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Optional,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof(ICoordinateOverrideRenderer)
            };

            _consignee = new EntityPropertyDescriptor("consignee", "ServiceableStopValue.Consignee", typeof(Stop))
            {
                Title = ProjectResources.ConsigneeTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _contact = new EntityPropertyDescriptor("service_location_contact", "Contact", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationContactTitle,
                Type = typeof(PersonName),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Typed as Country, with a second path that ends in the locality's three-letter ISO
            // abbreviation, so the value shown is traced through the service location's address.
            _country = new ClientPropertyDescriptor("country", "Location.Country", "ServiceLocation.Address.Locality.CountryISO3Abbr", typeof(Location))
            {
                Title = ProjectResources.CountryTitle,
                Type = typeof(Country),
                AllowMassEdit = false,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _crossStreet = new ClientPropertyDescriptor("address_cross_street", "Location.Address.CrossStreet", "ServiceLocationAddress.CrossStreet", typeof(Stop))
            {
                Title = ProjectResources.CrossStreetTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Day-of-week flags rendered by IDaysOfTheWeekRenderer, with filtering and sorting
            // turned off. EnableSorting still turns sorting on for this column later, because that
            // method skips only IRunningCapacityRenderer columns.
            _deliveryDays = new EntityPropertyDescriptor("service_location_delivery_days", "ServiceableStopValue.ServiceLocation.DeliveryDays", typeof(RouteTemplate))
            {
                Title = ProjectResources.DeliveryDaysCaption,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Quality-paired distance column rendered by IQualityPairedDistanceRenderer, with
            // grouping allowed. Format, summary format and validation all use
            // Stop.DistanceToValidator. The summary type is Custom, so the grid does not add the
            // values itself.
            _distanceTo = new ClientPropertyDescriptor("distance_to", "StopDistanceTo", "DistanceTo.Value", typeof(Stop))
            {
                AllowGrouping = true,
                Title = ProjectResources.DistanceToTitle,
                Type = typeof(QualityPairedDistance),
                FormatExpression = Stop.DistanceToValidator.Expression,
                ValidationRule = Stop.DistanceToValidator,
                DisplayDataTemplateType = typeof(IQualityPairedDistanceRenderer),
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = Stop.DistanceToValidator.Expression,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The second path here is member-call text ending in ToLocalizedString() rather than a
            // plain property path. The arrival and departure quality columns below follow the same
            // form, reading the Quality part of their paired values.
            _distanceToQuality = new ClientPropertyDescriptor("distance_to_quality", "DistanceToQuality", "DistanceTo.Quality.ToLocalizedString()", typeof(Stop))
            {
                Title = ProjectResources.StopDistanceToQualityTitle,
                Type = typeof(QualityPairedDistance),
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.DistanceToQualityValidator
            };

            _arrivalTimeQuality = new ClientPropertyDescriptor("arrival_time_quality", "ArrivalTimeQuality", "ArrivalTime.Quality.ToLocalizedString()", typeof(Stop))
            {
                Title = ProjectResources.StopArrivalTimeQualityTitle,
                Type = typeof(QualityPairedDateTime),
                PlotInfoDisplay = DisplayMode.Optional
            };

            _departureTimeQuality = new ClientPropertyDescriptor("departure_time_quality", "DepartureTimeQuality", "DepartureTime.Quality.ToLocalizedString()", typeof(Stop))
            {
                Title = ProjectResources.StopDepartureTimeQualityTitle,
                Type = typeof(QualityPairedDateTime),
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Difference from the planned distance, rendered by IValueEntityRenderer. It keeps the
            // same validator-driven format, summary format and validation as the distance column,
            // and is optional in list view and plot info.
            _distanceToDifference = new EntityPropertyDescriptor("distance_to_difference", "DistanceToDifference", typeof(Stop))
            {
                AllowGrouping = true,
                Title = ProjectResources.DistanceToDifferenceTitle,
                Type = typeof(Distance),
                FormatExpression = Stop.DistanceToDifferenceValidator.Expression,
                ValidationRule = Stop.DistanceToDifferenceValidator,
                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = Stop.DistanceToDifferenceValidator.Expression,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The percentage difference is a virtual double in both views. It has no format
            // expression, so values display with the type's default formatting. The identifier
            // string is matched exactly as written.
            _distanceToPercentageDifference = new EntityPropertyDescriptor("distance_to_percentage_differencee", "DistanceToPercentageDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.DistanceToPercentageDifferenceTitle,
                Type = typeof(double)
            };

            // Running-capacity graph of distance, drawn by IRunningCapacityRenderer. Columns with
            // this renderer stay unsortable even after EnableSorting runs, along with the three
            // remaining-size graphs and the service-time and planned graphs.
            _distanceToGraph = new EntityPropertyDescriptor("distance_data", "DistanceData", typeof(Stop))
            {
                Title = ProjectResources.DistanceToGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Nullable counterpart of the begin date. Passing typeof(DateTime?) lets an open-ended
            // stop carry no end date, while validation still runs through EndDateValueValidator.
            _endDateValue = new ClientPropertyDescriptor("end_date_value", "ServiceableStopValue.EndDateValue", "EndDate", typeof(Stop), typeof(DateTime?))
            {
                Title = ProjectResources.EndDateTitle,
                Type = typeof(IDate),
                FormatExpression = ServiceableStop.EndDateValueValidator.Expression,
                ValidationRule = ServiceableStop.EndDateValueValidator,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The descriptor's Type is the GeocodeAccuracy enum, while the constructor receives
            // typeof(string) and string.Empty. The localized state and time window importance
            // columns use the same three-argument tail.
            _geocodeAccuracy = new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(Stop), typeof(string), string.Empty)
            {
                Title = ProjectResources.GeocodeAccuracyTitle,
                Type = typeof(GeocodeAccuracy),
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Optional,
                IsQueryable = false
            };

            // Icon column locked to the left edge of the list view and rendered by
            // IImageIconRenderer. Its sorting is turned off explicitly, and also by the closing
            // loop of the constructor.
            _imageIcon = new EntityPropertyDescriptor("image_icon", "ImageIcon", typeof(Stop))
            {
                Title = ProjectResources.TypeTitle,
                Type = typeof(System.Drawing.Bitmap),
                IsQueryable = false,
                AllowSorting = false,
                ListViewLockMode = FixedStyle.Left,
                DisplayDataTemplateType = typeof(IImageIconRenderer)
            };

            _localizedState = new LocalizedPropertyDescriptor("localized_state", "State", typeof(Stop), typeof(string), string.Empty)
            {
                Title = ProjectResources.StopStateTitle,
                Type = typeof(StopState),
                IsQueryable = false,
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Related Location entity, rendered by the generic domain-entity renderer. It is
            // placed third in the combined list, right after the sequence number and the icon.
            _location = new RelatedEntityPropertyDescriptor("location", "Location", typeof(Stop))
            {
                Title = ProjectResources.LocationTitle,
                Type = typeof(Location),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Location>),
                IsQueryable = false
            };

            // Identified by the shared MissedTimeWindowIdentifier. It is unbound with a custom
            // sort mode and a custom summary read through the MissedTimeWindowDurationSummaryValue
            // property. Its AllowSorting = true is overwritten by the closing loop of the
            // constructor and only comes back when EnableSorting runs.
            _missedServiceWindowDuration = new EntityPropertyDescriptor(MissedTimeWindowIdentifier, "ServiceableStopValue.MissedTimeWindowDuration", typeof(Stop))
            {
                Title = ProjectResources.MissedTimeWindowTimeTitle,
                Type = typeof(TimeSpan),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = true,
                AllowMassEdit = false,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                SortMode = ColumnSortMode.Custom,
                DisplayDataTemplateType = typeof(IMissedTimeWindowRenderer),
                SummaryType = SummaryItemType.Custom,
                SummaryPropertyName = "MissedTimeWindowDurationSummaryValue",
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = ServiceableStop.MissedServiceWindowDurationValidator
            };

            // Graph of the stop's time windows, drawn by ITimeWindowRenderer as an unbound object
            // column. Its Type is Stop itself, which hands the renderer the whole stop rather than
            // one value.
            _missedServiceWindowGraph = new EntityPropertyDescriptor(MissedTimeWindowGraphIdentifier, "MissedTimeWindowGraph", typeof(Stop))
            {
                Title = ProjectResources.TimeWindowGraphTitle,
                Type = typeof(Stop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof(ITimeWindowRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Order count summed in the grid footer (SummaryItemType.Sum). The row format and the
            // summary format use the same validator expression.
            _numberOfOrders = new ClientPropertyDescriptor("number_of_orders", "ServiceableStopValue.NumberOfOrders", "NumberOfOrders", typeof(Stop))
            {
                Title = ProjectResources.NumberOfOrdersTitle,
                Type = typeof(int),
                FormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                IsQueryable = false
            };

            // Maximum urgency read from the serviceable stop value, shown as an integer and
            // optional in plot info.
            _maxUrgency = new EntityPropertyDescriptor("max_urgency", "ServiceableStopValue.MaxUrgency", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.UrgencyTitle,
                Type = typeof(int),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _openTime = new EntityPropertyDescriptor("open_time", "ServiceableStopValue.OpenTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Boolean lock flag whose header shows purchasability for the
            // OrderLockingAndEquipmentRestrictions feature. Unlike the alerts and equipment
            // columns, it names no PurchasableModule.
            _ordersLocked = new ClientPropertyDescriptor("orders_locked", "ServiceableStopValue.OrdersLocked", "OrdersLocked", typeof(ServiceableStop))
            {
                Title = ProjectResources.OrdersLockedToRoute,
                Type = typeof(bool),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.OrderLockingAndEquipmentRestrictions
            };

            // Restrictions are shown through a wrapped property and
            // IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer, with sorting and filtering
            // off. The worker restrictions below are built the same way, except that they carry no
            // purchasable header or feature.
            _equipmentTypeRestrictions = new ClientPropertyDescriptor("equipment_type_restrictions", "WrappedEquipmentTypeRestrictions", "EquipmentTypeRestriction", typeof(Stop))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.EquipmentTypeRestrictionsTitle,
                Type = typeof(string),
                AllowSorting = false,
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                DisplayDataTemplateType = typeof(IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer),
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.EquipmentRestrictions,
                PurchasableModule = PurchasableModules.DispatchExecution
            };

            _workerRestrictions = new ClientPropertyDescriptor("worker_restrictions", "WrappedWorkerRestrictions", "WorkerRestriction", typeof(Stop))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.WorkerRestrictionsTitle,
                Type = typeof(string),
                AllowSorting = false,
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                DisplayDataTemplateType = typeof(IUnassignedOrderGroupWorkerRestrictionsRenderer)
            };

            // ConsiderForNumericSort is set on this column alone among these descriptors. It
            // carries the RouteIdentifier feature but, unlike the other purchasable columns, no
            // purchasable header renderer.
            _preferredRouteId = new ClientPropertyDescriptor("wrapped_preferred_route_identifier", "WrappedPreferredRouteIdentifier", "PreferredRouteIdentifier", typeof(Stop))
            {
                Title = ProjectResources.PreferredRouteIDTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IPreferredRouteIDRenderer),
                PurchasableFeature = PurchasableFeaturesEx.RouteIdentifier,
                ConsiderForNumericSort = true
            };

            // Wrapped priority rendered by IPriorityOverrideRenderer under the StopPriority
            // feature of DispatchExecution. It is typed int and left open to mass edit.
            _priority = new ClientPropertyDescriptor("wrapped_priority", "ServiceableStopValue.WrappedPriority", "Priority", typeof(ServiceableStop))
            {
                Title = ProjectResources.PriorityTitle,
                Type = typeof(int),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                DisplayDataTemplateType = typeof(IPriorityOverrideRenderer),
                PurchasableFeature = PurchasableFeaturesEx.StopPriority,
                PurchasableModule = PurchasableModules.DispatchExecution
            };

            // The title is built by passing the business unit's alias for Size1 as the format
            // argument to RemainingQuantityCapacityGraphTitle. The Size2 and Size3 graphs below
            // repeat this with their own aliases, so the three titles track the unit's naming. The
            // aliases are read when the constructor runs.
            _remainingSize1Graph = new EntityPropertyDescriptor("remaining_size1_data", "RemainingSize1Data", typeof(Stop))
            {
                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size1),
                Type = typeof(ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            _remainingSize2Graph = new EntityPropertyDescriptor("remaining_size2_data", "RemainingSize2Data", typeof(Stop))
            {
                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size2),
                Type = typeof(ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            _remainingSize3Graph = new EntityPropertyDescriptor("remaining_size3_data", "RemainingSize3Data", typeof(Stop))
            {
                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size3),
                Type = typeof(ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Selectors and upload selectors (below) are string columns with sorting and column
            // filtering off. Both are optional in plot info.
            _selector = new ClientPropertyDescriptor("selectors", "ServiceableStopValue.Selectors", "Selectors", typeof(Stop))
            {
                Title = ProjectResources.SelectorsTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Row order number locked to the left. The integer rule accepts MinValue 0 through
            // MaxValue 999999999, so at most nine digits; the rule's messages use the sequence
            // title as the property name.
            _sequenceNumber = new ClientPropertyDescriptor("sequence_number", "StopSequenceNumber", "SequenceNumber", typeof(Stop))
            {
                Title = ProjectResources.SequenceTitle,
                Type = typeof(int),
                ListViewLockMode = FixedStyle.Left,
                IsQueryable = false,
                ValidationRule = new IntegerValidationRule
                {
                    ValidatedProperty = ProjectResources.SequenceTitle,
                    MinValue = 0,
                    MaxValue = 999999999
                }
            };

            // The service location's Address as a virtual list-view column, excluded from mass
            // edit and queries.
            _serviceLocationAddress = new EntityPropertyDescriptor("service_location_address", "ServiceLocation.Address", typeof(Stop))
            {
                ListViewDisplay = DisplayMode.Virtual,
                AllowMassEdit = false,
                Title = ProjectResources.ServiceLocationAddressTitle,
                Type = typeof(Address),
                IsQueryable = false
            };

            // The fourth constructor argument repeats a related path. The service time type and
            // time window type descriptors below pass their own ServiceLocation paths in the same
            // position, next to describer properties fetched by entity name.
            _locationCategory = new RelatedEntityPropertyDescriptor("service_location_service_location_category", "Location.LocationCategory", typeof(Stop), "Location.LocationCategory")
            {
                Title = ProjectResources.LocationCategoryTitle,
                Type = typeof(LocationCategory),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _serviceLocationServiceTimeType = new RelatedEntityPropertyDescriptor("service_location_service_time_type", "ServiceableStopValue.ServiceLocation.ServiceTimeType", typeof(Stop), "ServiceLocation.ServiceTimeType")
            {
                Title = ProjectResources.ServiceTimeTypeTitle,
                Type = typeof(ServiceTimeType),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceTimeType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<ServiceTimeType>("ServiceTimeType"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _serviceLocationTimeWindowType = new RelatedEntityPropertyDescriptor("service_location_time_window_type", "ServiceableStopValue.ServiceLocation.TimeWindowType", typeof(Stop), "ServiceLocation.TimeWindowType")
            {
                Title = ProjectResources.TimeWindowTypeTitle,
                Type = typeof(TimeWindowType),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<TimeWindowType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<TimeWindowType>("TimeWindowType"),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Enum TimeWindowImportance shown through the localized descriptor with the "G"
            // format. "G" is the general format string that .NET enums accept.
            _serviceWindowImportance = new LocalizedPropertyDescriptor("localized_time_window_importance", "TimeWindowImportance", typeof(Stop), typeof(string), string.Empty)
            {
                Title = ProjectResources.TimeWindowImportanceTitle,
                Type = typeof(TimeWindowImportance),
                FormatExpression = "G",
                PlotInfoDisplay = DisplayMode.Optional,
                IsQueryable = false
            };

            // The two service windows each have open and close times as string columns from the
            // serviceable stop value. All four are read-only for mass edit and optional in plot
            // info.
            _serviceWindow1CloseTime = new EntityPropertyDescriptor("time_window1_close_time", "ServiceableStopValue.TimeWindow1CloseTime", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _serviceWindow1OpenTime = new EntityPropertyDescriptor("time_window1_open_time", "ServiceableStopValue.TimeWindow1OpenTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _serviceWindow2CloseTime = new EntityPropertyDescriptor("time_window2_close_time", "ServiceableStopValue.TimeWindow2CloseTime", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _serviceWindow2OpenTime = new EntityPropertyDescriptor("time_window2_open_time", "ServiceableStopValue.TimeWindow2OpenTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Special instructions come from the serviceable stop value and standard instructions
            // from the stop. Both are string columns that can be mass-edited because AllowMassEdit
            // is not set.
            _specialInstructions = new ClientPropertyDescriptor("special_instructions", "ServiceableStopValue.SpecialInstructions", "SpecialInstructions", typeof(Stop))
            {
                Title = ProjectResources.SpecialInstructionsTitle,
                Type = typeof(string),
                IsQueryable = false
            };

            _standardInstructions = new ClientPropertyDescriptor("service_location_standard_instructions", "StandardInstructions", "StandardInstructions", typeof(Stop))
            {
                Title = ProjectResources.StandardInstructionsTitle,
                Type = typeof(string),
                IsQueryable = false
            };

            // Fee totals use SummaryItemType.Sum with the validator's format for both cells and
            // footer. The planned fee below follows the same pattern.
            _totalFee = new ClientPropertyDescriptor("total_fee", "StopTotalFee", "TotalFee", typeof(Stop))
            {
                Title = ProjectResources.TotalFeeTitle,
                Type = typeof(double),
                FormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Fixed, variable and total service times are TimeSpan columns with Custom summaries.
            // Fixed and variable use ServiceableStop validators; the total uses Route's
            // WithSeconds validator for format and validation.
            _totalFixedServiceTime = new ClientPropertyDescriptor("total_fixed_service_time", "ServiceableStopValue.TotalFixedServiceTime", "TotalFixedServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalFixedServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceableStop.TotalFixedServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = ServiceableStop.TotalFixedServiceTimeValidator
            };

            _totalServiceTime = new ClientPropertyDescriptor("total_duration", "TotalDuration", "TotalServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.TotalServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = Route.TotalServiceTimeWithSecondsValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Route.TotalServiceTimeWithSecondsValidator,
            };

            // Difference and percentage difference of service time are virtual, like the arrival,
            // departure and distance difference columns.
            _totalServiceTimeDifference = new EntityPropertyDescriptor("total_duration_difference", "TotalServiceTimeDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.TotalServiceTimeDifferenceTitle,
                Type = typeof(TimeSpan),
                IsQueryable = false
            };

            _totalServiceTimePercentageDifference = new EntityPropertyDescriptor("total_duration_percentage_difference", "TotalServiceTimePercentageDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.TotalServiceTimePercentageDifferenceTitle,
                Type = typeof(double),
                IsQueryable = false
            };

            _totalServiceTimeGraph = new EntityPropertyDescriptor("total_duration_data", "TotalDurationData", typeof(Stop))
            {
                Title = ProjectResources.TotalServiceTimeGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Optional
            };

            _totalVariableServiceTime = new ClientPropertyDescriptor("total_variable_service_time", "ServiceableStopValue.TotalVariableServiceTime", "TotalVariableServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalVariableServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceableStop.TotalVariableServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = ServiceableStop.TotalVariableServiceTimeValidator
            };

            // Travel time to this stop, with a custom summary. Its format and validation use
            // Stop.TravelTimeToValidator.
            _travelTimeTo = new EntityPropertyDescriptor("travel_time_to", "TravelTimeTo", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TravelTimeToTitle,
                Type = typeof(TimeSpan),
                FormatExpression = Stop.TravelTimeToValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.TravelTimeToValidator
            };

            _uploadSelectors = new EntityPropertyDescriptor("upload_selectors", "ServiceableStopValue.UploadSelectors", typeof(Stop))
            {
                Title = ProjectResources.UploadSelectorsTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Zone from the service location, a plain string column that stays queryable only in
            // the sense that IsQueryable is set false here like its neighbours.
            _zone = new EntityPropertyDescriptor("service_location_zone", "ServiceableStopValue.ServiceLocation.Zone", typeof(Stop))
            {
                Title = ProjectResources.ZoneTitle,
                Type = typeof(string),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Net revenue is Required in both list view and plot info, typed as nullable double
            // and summed. No ValidationRule is attached, only the validator's format expression.
            _netRevenue = new ClientPropertyDescriptor("net_revenue", "ServiceableStopValue.NetRevenue", "NetRevenue", typeof(Stop))
            {
                ListViewDisplay = DisplayMode.Required,
                PlotInfoDisplay = DisplayMode.Required,
                FormatExpression = ServiceableStop.NetRevenueValidator.Expression,
                Title = ProjectResources.NetRevenueTitle,
                Type = typeof(double?),
                AllowMassEdit = false,
                SummaryType = SummaryItemType.Sum
            };

            // Fuel used and fuel used to (below) bind to the Value member of their paths. Each has
            // custom summaries and a validator from Stop for format, summary format and
            // validation.
            _fuelUsed = new EntityPropertyDescriptor("fuel_used", "FuelUsed.Value", typeof(Stop))
            {
                Title = ProjectResources.FuelUsedCaption,
                Type = typeof(double),
                FormatExpression = Stop.TotalFuelUsedValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = Stop.TotalFuelUsedValidator.Expression,
                ValidationRule = Stop.TotalFuelUsedValidator
            };

            _fuelUsedTo = new EntityPropertyDescriptor("fuel_used_to", "FuelUsedTo.Value", typeof(Stop))
            {
                Title = ProjectResources.FuelUsedToCaption,
                Type = typeof(double),
                FormatExpression = Stop.TotalFuelUsedToValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = Stop.TotalFuelUsedToValidator.Expression,
                ValidationRule = Stop.TotalFuelUsedToValidator
            };

            // Planned distance, rendered by IValueEntityRenderer with grouping allowed. It is
            // optional in both views, like most planned columns.
            _plannedDistanceTo = new ClientPropertyDescriptor("planned_distance", "StopPlannedDistanceTo", "PlannedDistanceTo", typeof(Stop))
            {
                AllowGrouping = true,
                Title = ProjectResources.PlannedDistanceToTitle,
                Type = typeof(Distance),
                FormatExpression = Stop.PlannedDistanceToValidator.Expression,
                ValidationRule = Stop.PlannedDistanceToValidator,
                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = Stop.PlannedDistanceToValidator.Expression,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _plannedDistanceGraph = new EntityPropertyDescriptor("planned_distance_data", "PlannedDistanceData", typeof(Stop))
            {
                Title = ProjectResources.PlannedDistanceToGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Identified by PlannedMissedTimeWindowIdentifier. It is an unbound object column with
            // a custom summary from PlannedMissedTimeWindowDurationSummaryValue and validation
            // from Route.PlannedMissedTimeWindowTimeValidator. Unlike the actual duration it
            // starts with sorting off and sets no custom sort mode.
            _plannedMissedServiceWindowDuration = new EntityPropertyDescriptor(PlannedMissedTimeWindowIdentifier, "ServiceableStopValue.PlannedMissedTimeWindowDuration", typeof(Stop))
            {
                Title = ProjectResources.PlannedMissedTimeWindowTimeTitle,
                Type = typeof(TimeSpan),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof(IMissedTimeWindowRenderer),
                SummaryType = SummaryItemType.Custom,
                SummaryPropertyName = "PlannedMissedTimeWindowDurationSummaryValue",
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Route.PlannedMissedTimeWindowTimeValidator
            };

            _plannedMissedServiceWindowGraph = new EntityPropertyDescriptor(PlannedMissedTimeWindowGraphIdentifier, "PlannedMissedTimeWindowGraph", typeof(Stop))
            {
                Title = ProjectResources.PlannedTimeWindowGraphTitle,
                Type = typeof(ServiceableStop),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof(ITimeWindowRenderer),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Planned sequence number, locked left like the actual one but carrying no validation
            // rule.
            _plannedSequenceNumber = new ClientPropertyDescriptor("planned_sequence_number", "ServiceableStopValue.PlannedSequenceNumber", "PlannedSequenceNumber", typeof(Stop))
            {
                Title = ProjectResources.PlannedSequenceTitle,
                Type = typeof(int),
                ListViewLockMode = FixedStyle.Left,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _plannedTravelTimeTo = new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.PlannedTravelTimeToTitle,
                Type = typeof(TimeSpan),
                FormatExpression = Stop.PlannedTravelTimeToValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.PlannedTravelTimeToValidator
            };

            // Toll cost and planned toll cost share one shape: double values, Custom summaries and
            // Stop validators for format, summary format and validation.
            _tollCost = new EntityPropertyDescriptor("toll_cost", "TollCost", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TollCostTitle,
                Type = typeof(double),
                FormatExpression = Stop.TollCostValidator.Expression,
                SummaryFormatExpression = Stop.TollCostValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.TollCostValidator
            };

            _plannedTollCost = new EntityPropertyDescriptor("planned_toll_cost", "PlannedTollCost", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.PlannedTollCostTitle,
                Type = typeof(double),
                FormatExpression = Stop.PlannedTollCostValidator.Expression,
                SummaryFormatExpression = Stop.PlannedTollCostValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.PlannedTollCostValidator
            };

            _totalPlannedFee = new ClientPropertyDescriptor("total_planned_fee", "StopTotalPlannedFee", "TotalPlannedFee", typeof(Stop))
            {
                Title = ProjectResources.TotalPlannedFeeTitle,
                Type = typeof(double),
                FormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _totalPlannedFixedServiceTime = new ClientPropertyDescriptor("total_planned_fixed_service_time", "ServiceableStopValue.TotalPlannedFixedServiceTime", "TotalPlannedFixedServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalPlannedFixedServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceableStop.TotalPlannedFixedServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = ServiceableStop.TotalPlannedFixedServiceTimeValidator
            };

            _totalPlannedServiceTime = new ClientPropertyDescriptor("total_planned_duration", "TotalPlannedDuration", "TotalPlannedServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.TotalPlannedServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = Route.TotalPlannedServiceTimeWithSecondsValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Route.TotalPlannedServiceTimeWithSecondsValidator
            };

            _totalPlannedServiceTimeGraph = new EntityPropertyDescriptor("total_planned_duration_data", "TotalPlannedDurationData", typeof(Stop))
            {
                Title = ProjectResources.TotalPlannedServiceTimeGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _totalPlannedVariableServiceTime = new ClientPropertyDescriptor("total_planned_variable_service_time", "ServiceableStopValue.TotalPlannedVariableServiceTime", "TotalPlannedVariableServiceTime", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalPlannedVariableServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceableStop.TotalPlannedVariableServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = ServiceableStop.TotalPlannedVariableServiceTimeValidator
            };

            // The routed and previous week, day, origin and territory columns, plus total wait
            // time and service pattern set, make up the planning group. These descriptors reach
            // the final list only through the HasPlanning check.
            _stopRoutedWeeks = new ClientPropertyDescriptor("stop_routed_weeks", "RoutedWeeks", "RoutedWeeks", typeof(Stop))
            {
                Title = ProjectResources.RoutedWeeksCaption,
                Type = typeof(string),
                AllowAutoFilter = false,
                AllowMassEdit = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional
            };

            _stopRoutedDays = new ClientPropertyDescriptor("stop_routed_days", "RoutedDays", "RoutedDays", typeof(Stop))
            {
                Title = ProjectResources.RoutedDaysTitle,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Previous days is open to mass edit and starts with AllowSorting true. Like every
            // other entry, it is then set unsortable by the closing loop of the constructor.
            _stopPreviousDays = new ClientPropertyDescriptor("stop_previous_days", "PreviousDays", "PreviousDays", typeof(Stop))
            {
                Title = ProjectResources.PreviousDays,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowMassEdit = true,
                AllowColumnFilter = false,
                AllowSorting = true,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Optional
            };

            // The previous weeks, previous origin ID and previous territory ID columns each use a
            // StringValidationRule with MaxLength 255. Each rule names its own title as the
            // validated property.
            _stopPreviousWeeks = new ClientPropertyDescriptor("stop_previous_weeks", "PreviousWeeks", "PreviousWeeks", typeof(Stop))
            {
                Title = ProjectResources.PreviousWeeks,
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Virtual,
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                ValidationRule = new StringValidationRule
                {
                    ValidatedProperty = ProjectResources.PreviousWeeks,
                    MaxLength = 255
                }
            };

            _stopPreviousDepotId = new ClientPropertyDescriptor("stop_previous_depot_id", "PreviousDepotId", "PreviousDepotId", typeof(Stop))
            {
                Title = ProjectResources.PreviousOriginId,
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Virtual,
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                ValidationRule = new StringValidationRule
                {
                    ValidatedProperty = ProjectResources.PreviousOriginId,
                    MaxLength = 255
                }
            };

            _stopPreviousTerritoryId = new ClientPropertyDescriptor("stop_previous_territory_id", "PreviousTerritoryId", "PreviousTerritoryId", typeof(Stop))
            {
                Title = ProjectResources.PreviousTerritoryIds,
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Virtual,
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                ValidationRule = new StringValidationRule
                {
                    ValidatedProperty = ProjectResources.PreviousTerritoryIds,
                    MaxLength = 255
                }
            };

            // TimeSpan wait-time column with a Custom summary. It uses a TimeSpanValidationRule
            // that sets only the validated property name.
            _stopTotalWaitTime = new ClientPropertyDescriptor("stop_total_wait_time", "TotalWaitTime", "TotalWaitTime", typeof(Stop))
            {
                Title = ProjectResources.TotalWaitTimeTitle,
                Type = typeof(TimeSpan),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = new TimeSpanValidationRule
                {
                    ValidatedProperty = ProjectResources.TotalWaitTimeTitle
                }
            };

            // The service pattern set is shown through the generic domain-entity renderer and is
            // excluded from queries and mass edit.
            _stopServicePatternSet = new ClientPropertyDescriptor("stop_service_pattern_set", "ServicePatternSet", "ServicePatternSet", typeof(ServicePatternSet))
            {
                Title = ProjectResources.ServicePatternSetEntityTitleSingular,
                Type = typeof(ServicePatternSet),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServicePatternSet>),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // Nullable template sequence number. AllowNullValue is not set on a rule here, because
            // validation comes from Stop.TemplateStopSequenceNumberValidator.
            _templateStopSequenceNumber = new EntityPropertyDescriptor("template_stop_sequence_number", "TemplateStopSequenceNumber", typeof(Stop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TemplateStopSequenceNumberTitle,
                Type = typeof(int?),
                FormatExpression = Stop.TemplateStopSequenceNumberValidator.Expression,
                SummaryFormatExpression = Stop.TemplateStopSequenceNumberValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = Stop.TemplateStopSequenceNumberValidator
            };


            // Raw arrival time typed DateTime with the "G" format, virtual in both views. Its
            // identifier text "arrival_time" is also the first argument of the arrival display
            // group created later. The departure, planned arrival, planned departure and
            // service-start descriptors share names with their groups in the same way.
            _arrivalTime = new EntityPropertyDescriptor("arrival_time", "ArrivalTime.Value", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.ArrivalTimeTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            _departureTime = new EntityPropertyDescriptor("departure_time", "DepartureTime.Value", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.DepartureTimeTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            // The arrival and departure difference columns are virtual. The TimeSpan differences
            // and the double percentage differences have no format expressions.
            _arrivalTimeDifference = new EntityPropertyDescriptor("arrival_time_difference", "ArrivalTimeDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.ArrivalDifferenceTitle,
                Type = typeof(TimeSpan)
            };

            _arrivalTimePercentageDifference = new EntityPropertyDescriptor("arrival_time_percentage_difference", "ArrivalTimePercentageDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.ArrivalPercentageDifferenceTitle,
                Type = typeof(double)
            };

            _departureTimeDifference = new EntityPropertyDescriptor("departure_time_difference", "DepartureTimeDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.DepartureDifferenceTitle,
                Type = typeof(TimeSpan)
            };

            _departureTimePercentageDifference = new EntityPropertyDescriptor("departure_time_percentage_difference", "DepartureTimePercentageDifference", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.DeparturePercentageDifferenceTitle,
                Type = typeof(double)
            };

            // The depot comes from the mid-route depot stop value, while the service, maintenance
            // and layover locations below come from their own stop-value paths. All four are
            // virtual and read-only.
            _depot = new RelatedEntityPropertyDescriptor("depot", "MidRouteDepotStopValue.Depot", typeof(Stop))
            {
                Title = ProjectResources.DepotTitle,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(Depot),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
                IsQueryable = false
            };

            _plannedArrivalTime = new EntityPropertyDescriptor("planned_arrival_time", "PlannedArrivalTime", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.PlannedArrivalTimeTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            _plannedDepartureTime = new EntityPropertyDescriptor("planned_departure_time", "PlannedDepartureTime", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.PlannedDepartureTimeTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            _plannedServiceStartTime = new ClientPropertyDescriptor("planned_service_start_time", "ServiceableStopValue.PlannedServiceStartTime", "PlannedServiceStartTime", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.PlannedServiceStartTimeTitle,
                Type = typeof(DateTime?),
                IsQueryable = false
            };

            _serviceLocation = new RelatedEntityPropertyDescriptor("service_location", "ServiceableStopValue.ServiceLocation", typeof(Stop))
            {
                Title = ProjectResources.ServiceLocationTitle,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(ServiceLocation),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceLocation>),
                IsQueryable = false
            };

            _maintenanceLocation = new RelatedEntityPropertyDescriptor("maintenance_location", "MaintenanceStopValue.MaintenanceLocation", typeof(Stop))
            {
                Title = ProjectResources.MaintenanceLocationTitile,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(MaintenanceLocation),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<MaintenanceLocation>),
                IsQueryable = false
            };

            _layoverLocation = new RelatedEntityPropertyDescriptor("layover_location", "LayoverStopValue.LayoverLocation", typeof(Stop))
            {
                Title = ProjectResources.LayoverLocationTitle,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Type = typeof(LayoverLocation),
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LayoverLocation>),
                IsQueryable = false
            };

            // The service start time binds the Value member of the serviceable stop's
            // ServiceStartTime and is typed DateTime.
            _serviceStartTime = new ClientPropertyDescriptor("service_start_time", "ServiceableStopValue.ServiceStartTime.Value", "ServiceStartTime.Value", typeof(Stop))
            {
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.ServiceStartTimeTitle,
                Type = typeof(DateTime),
                IsQueryable = false
            };

            // Raw StopState column with the capitalized identifier "State". Sorting and all
            // filtering are off, and it is virtual in both views.
            _state = new EntityPropertyDescriptor("State", "State", typeof(Stop))
            {
                Title = ProjectResources.StopStateTitle,
                Type = typeof(StopState),
                ListViewDisplay = DisplayMode.Virtual,
                PlotInfoDisplay = DisplayMode.Virtual,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false,
            };

            // Engine hours and engine hours to are typed DateTime with the "G" format, and are
            // virtual in plot info only.
            _engineHours = new EntityPropertyDescriptor("engine_hours", "EngineRunTime", typeof(Stop))
            {
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.EngineHoursTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            _engineHoursTo = new EntityPropertyDescriptor("engine_hours_to", "EngineRunTimeTo", typeof(Stop))
            {
                AllowMassEdit = false,
                PlotInfoDisplay = DisplayMode.Virtual,
                Title = ProjectResources.EngineHoursToTitle,
                Type = typeof(DateTime),
                FormatExpression = "G"
            };

            // The cancel, unserviceable, suspend, stop reason, signature and plan version
            // descriptors form the dispatch group built below. As built here, all of them are
            // Optional in both list view and plot info.
            _isCancelled = new EntityPropertyDescriptor("is_cancelled", "IsCancelled", typeof(Stop))
            {
                Title = ProjectResources.CancelledTitle,
                Type = typeof(bool),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _cancelledReasonCodeId = new EntityPropertyDescriptor("cancelled_reason_code_identifier", "CancelledReasonCodeIdentifier", typeof(Stop))
            {
                Title = ProjectResources.CancelledReasonCodeTitle,
                Type = typeof(string),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            // The unserviceable and suspended flags allow mass edit explicitly. Their reason-code
            // columns carry reason identifiers as strings.
            _isUnserviceable = new ClientPropertyDescriptor("is_unserviceable", "ServiceableStopValue.IsUnserviceable", "IsUnserviceable", typeof(Stop))
            {
                Title = ProjectResources.UnserviceableTitle,
                Type = typeof(bool),
                IsQueryable = false,
                AllowMassEdit = true,
                PlotInfoDisplay = DisplayMode.Optional,
                ListViewDisplay = DisplayMode.Optional
            };

            _unserviceableReasonCodeId = new EntityPropertyDescriptor("unserviceable_reason_code_identifier", "ServiceableStopValue.UnserviceableReasonCodeIdentifier", typeof(Stop))
            {
                Title = ProjectResources.UnserviceableReasonCodeTitle,
                Type = typeof(string),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional
            };

            _isSuspended = new ClientPropertyDescriptor("is_suspended", "ServiceableStopValue.IsSuspended", "IsSuspended", typeof(Stop))
            {
                Title = ProjectResources.SuspendedTitle,
                Type = typeof(bool),
                IsQueryable = false,
                AllowMassEdit = true,
                PlotInfoDisplay = DisplayMode.Optional,
                ListViewDisplay = DisplayMode.Optional
            };

            // Reason code from the non-serviceable stop value, limited by a StringValidationRule
            // to 255 characters.
            _stopReasonCodeId = new EntityPropertyDescriptor("stop_reason_code_identifier", "NonServiceableStopValue.StopReasonCodeIdentifier", typeof(Stop))
            {
                Title = ProjectResources.StopReasonCodeTitle,
                Type = typeof(string),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = new StringValidationRule
                {
                    ValidatedProperty = ProjectResources.StopReasonCodeTitle,
                    MaxLength = 255
                }
            };

            // Unbound object column typed as ServiceableStop and drawn by IStopSignatureRenderer.
            // The skip-signature flag below shares its ReviewPaperlessProofOfDelivery feature
            // header.
            _hasSignature = new ClientPropertyDescriptor("has_signature", "ServiceableStopValue.HasSignature", "HasSignature", typeof(Stop))
            {
                Title = ProjectResources.HasSignatureTitle,
                Type = typeof(ServiceableStop),
                IsQueryable = false,
                AllowMassEdit = false,
                IsUnbound = true,
                UnboundType = UnboundColumnType.Object,
                DisplayDataTemplateType = typeof(IStopSignatureRenderer),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.ReviewPaperlessProofOfDelivery
            };

            _skipSignature = new ClientPropertyDescriptor("skip_signature", "ServiceableStopValue.SkipSignature", "SkipSignature", typeof(Stop))
            {
                Title = ProjectResources.SkipSignatureTitle,
                Type = typeof(bool),
                IsQueryable = false,
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.ReviewPaperlessProofOfDelivery
            };
            
            // Nullable plan version. The rule allows a null value, and otherwise the range given
            // is MinValue 0 to MaxValue 999999999. The trip number below uses the same rule shape.
            _planVersion = new EntityPropertyDescriptor("plan_version", "PlanVersion", typeof(Stop))
            {
                Title = ProjectResources.PlanVersionTitle,
                Type = typeof(int?),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                ValidationRule = new IntegerValidationRule()
                {
                    AllowNullValue = true,
                    ValidatedProperty = ProjectResources.PlanVersionTitle,
                    MinValue = 0,
                    MaxValue = 999999999
                }
            };

            _tripNumber = new EntityPropertyDescriptor("trip_number", "TripNumber", typeof(Stop))
            {
                Title = ProjectResources.StopTripNumberTitle,
                Type = typeof(int?),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                ValidationRule = new IntegerValidationRule()
                {
                    AllowNullValue = true,
                    ValidatedProperty = ProjectResources.StopTripNumberTitle,
                    MinValue = 0,
                    MaxValue = 999999999
                }
            };

            // Internal scoring metric that is summed in the footer. This field is reset to null
            // further down when DisplayAlgoScoring is not true.
            _weightedMissedServiceWindowMetric = new EntityPropertyDescriptor("weighted_missed_time_window_metric", "ServiceableStopValue.InternalScoring.WeightedMissedTimeWindowMetric", typeof(ServiceableStop))
            {
                AllowMassEdit = false,
                Title = ProjectResources.WeightedMissedTimeWindowMetricTitle,
                Type = typeof(double),
                SummaryType = SummaryItemType.Sum,
                IsQueryable = false,
            };

            // Must keep as EntityPropertyDescriptor to prevent it from displaying on the examine plan.
            // When viewing plan stats there is a check to see if a ClientPropertyDescriptor is being
            // used and if so it uses the ProvidedValuesAreFormatted member to determine wether to show.
            // The Load All Stops command also uses a ClientPropertyDescriptor but its values should not be
            // shown in the stats since they are for input and not output.
            _entityKeyDescriptor = new EntityPropertyDescriptor("entity_key", "EntityKey", typeof(Stop))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.EntityKeyTitle,
                ListViewLockMode = FixedStyle.Left,
                Type = typeof(long)
            };

            // Stored before the hazmat descriptor is created, because CreateHazmatClassDescriptor
            // reads the business unit from this field.
            _regionContext = regionContext;

            // The hazmat display decision is resolved once, from SystemInfo in the container, for
            // the lifetime of this list.
            var hazmatEnabled = SystemInfoExtensions.DisplayHazmatColumnInGrids(container.Resolve<SystemInfo>());

            #region Display Defaults

            // Dispatch properties should be hidden for everyone that doesn't have dispatch permissions
            _dispatchPropertyDescriptors = new List<EntityPropertyDescriptor>
                                           {
                                               _isCancelled,
                                               _cancelledReasonCodeId,
                                               _isUnserviceable,
                                               _unserviceableReasonCodeId,
                                               _isSuspended,
                                               _stopReasonCodeId,
                                               _hasSignature,
                                               _planVersion
                                           };

            // The planning descriptors listed here are not part of the combined list below, so
            // adding them after the dispatch filtering never doubles an entry.
            _strategicPropertyDescriptors = new List<EntityPropertyDescriptor>
                                            {
                                                _stopRoutedWeeks,
                                                _stopRoutedDays,
                                                _stopPreviousDays,
                                                _stopPreviousWeeks,
                                                _stopPreviousDepotId,
                                                _stopPreviousTerritoryId,
                                                _stopTotalWaitTime,
                                                _stopServicePatternSet
                                            };

            // A readonly field may be passed by ref only inside a constructor. The helper fills
            // the five-slot array allocated earlier under the Location.Address.Locality base path.
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", false, ref _addressAdminDivisionDescriptors);
            // The postal code format follows the business unit's default country, so regionContext
            // and its BusinessUnit must be non-null here, or this line throws
            // NullReferenceException.
            _postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Location.Address.Locality", false, false);

            // Each quantity set exposes Size1, Size2 and Size3 descriptors. Across the sets, the
            // first flag is false only for actual delivery, actual pickup and remaining
            // quantities, and those sets alone pass Required as the first display mode. Planned
            // and difference sets pass true with Optional.
            _plannedDeliveryQuantities = CreateQuantitiesPropertyDescriptors("total_planned_delivery_quantities", "StopTotalPlannedDeliveryQuantities", ProjectResources.TotalPlannedDeliveryQuantitiesTitle, true, true, "TotalPlannedDeliveryQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _plannedPickupQuantities = CreateQuantitiesPropertyDescriptors("total_planned_pickup_quantities", "StopTotalPlannedPickupQuantities", ProjectResources.TotalPlannedPickupQuantitiesTitle, true, true, "TotalPlannedPickupQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            // The category sets take the category number 1, 2 or 3 in the fourth position, pass
            // Required for both display modes and reuse the delivery or pickup quantities title.
            // Their identifiers omit the word "planned" that their paths contain.
            _plannedTotalDeliveryCategory1Quantities = CreateCategoryPropertyDescriptors("total_delivery_category1_quantities", "StopPlannedTotalDeliveryCategory1Quantities", ProjectResources.DeliveryQuantitiesTitle, 1, true, "PlannedTotalDeliveryCategory1Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _plannedTotalDeliveryCategory2Quantities = CreateCategoryPropertyDescriptors("total_delivery_category2_quantities", "StopPlannedTotalDeliveryCategory2Quantities", ProjectResources.DeliveryQuantitiesTitle, 2, true, "PlannedTotalDeliveryCategory2Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _plannedTotalDeliveryCategory3Quantities = CreateCategoryPropertyDescriptors("total_delivery_category3_quantities", "StopPlannedTotalDeliveryCategory3Quantities", ProjectResources.DeliveryQuantitiesTitle, 3, true, "PlannedTotalDeliveryCategory3Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _plannedTotalPickupCategory1Quantities = CreateCategoryPropertyDescriptors("total_pickup_category1_quantities", "StopPlannedTotalPickupCategory1Quantities", ProjectResources.PickupQuantitiesTitle, 1, true, "PlannedTotalPickupCategory1Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _plannedTotalPickupCategory2Quantities = CreateCategoryPropertyDescriptors("total_pickup_category2_quantities", "StopPlannedTotalPickupCategory2Quantities", ProjectResources.PickupQuantitiesTitle, 2, true, "PlannedTotalPickupCategory2Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _plannedTotalPickupCategory3Quantities = CreateCategoryPropertyDescriptors("total_pickup_category3_quantities", "StopPlannedTotalPickupCategory3Quantities", ProjectResources.PickupQuantitiesTitle, 3, true, "PlannedTotalPickupCategory3Quantities", false, DisplayMode.Required, DisplayMode.Required);
            _deliveryQuantities = CreateQuantitiesPropertyDescriptors("total_delivery_quantities", "StopTotalDeliveryQuantities", ProjectResources.TotalDeliveryQuantitiesTitle, false, true, "TotalDeliveryQuantities", false, DisplayMode.Required, DisplayMode.Required);
            _deliveryQuantitiesDifference = CreateQuantitiesPropertyDescriptors("total_delivery_quantities_difference", "StopTotalDeliveryQuantitiesDifference", ProjectResources.TotalDeliveryQuantitiesDifferenceTitle, true, true, "TotalDeliveryQuantitiesDifference", false, DisplayMode.Optional, DisplayMode.Required);
            _deliveryQuantitiesPercentageDifference = CreateQuantitiesPropertyDescriptors("total_delivery_quantities_percentage_difference", "StopTotalDeliveryQuantitiesPercentageDifference", ProjectResources.TotalDeliveryQuantitiesPercentageDifferenceTitle, true, true, "TotalDeliveryQuantitiesPercentageDifference", false, DisplayMode.Optional, DisplayMode.Required);
            _pickupQuantities = CreateQuantitiesPropertyDescriptors("total_pickup_quantities", "StopTotalPickupQuantities", ProjectResources.TotalPickupQuantitiesTitle, false, true, "TotalPickupQuantities", false, DisplayMode.Required, DisplayMode.Required);
            _pickupQuantitiesDifference = CreateQuantitiesPropertyDescriptors("total_pickup_quantities_difference", "StopTotalPickupQuantitiesDifference", ProjectResources.TotalPickupQuantitiesDifferenceTitle, true, true, "TotalPickupQuantitiesDifference", false, DisplayMode.Optional, DisplayMode.Required);
            _pickupQuantitiesPercentageDifference = CreateQuantitiesPropertyDescriptors("total_pickup_quantities_percentage_difference", "StopTotalPickupQuantitiesPercentageDifference", ProjectResources.TotalPickupQuantitiesPercentageDifferenceTitle, true, true, "TotalPickupQuantitiesPercentageDifference", false, DisplayMode.Optional, DisplayMode.Required);
            // Remaining quantities pass true as the second flag. The planned remaining set and the
            // six over, short and damaged sets below pass false there.
            _remainingQuantities = CreateQuantitiesPropertyDescriptors("running_quantity_after", "StopRunningQuantityAfter", ProjectResources.RemainingQuantitiesTitle, false, true, "RunningQuantityAfter", false, DisplayMode.Required, DisplayMode.Required);
            _plannedRemainingQuantities = CreateQuantitiesPropertyDescriptors("planned_running_quantity_after", "StopPlannedRunningQuantityAfter", ProjectResources.PlannedRemainingQuantitiesTitle, true, false, "PlannedRunningQuantityAfter", false, DisplayMode.Optional, DisplayMode.Required);
            _totalPickupOverQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_pickup_over_quantities", "StopTotalPickupOverQuantities", ProjectResources.TotalPickupOverQuantitiesTitle, true, false, "TotalPickupOverQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _totalPickupShortQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_pickup_short_quantities", "StopTotalPickupShortQuantities", ProjectResources.TotalPickupShortQuantitiesTitle, true, false, "TotalPickupShortQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _totalPickupDamagedQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_pickup_damaged_quantities", "StopTotalPickupDamagedQuantities", ProjectResources.TotalPickupDamagedQuantitiesTitle, true, false, "TotalPickupDamagedQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _totalDeliveryOverQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_delivery_over_quantities", "StopTotalDeliveryOverQuantities", ProjectResources.TotalDeliveryOverQuantitiesTitle, true, false, "TotalDeliveryOverQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _totalDeliveryShortQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_delivery_short_quantities", "StopTotalDeliveryShortQuantities", ProjectResources.TotalDeliveryShortQuantitiesTitle, true, false, "TotalDeliveryShortQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            _totalDeliveryDamagedQuantityDescriptors = CreateQuantitiesPropertyDescriptors("total_delivery_damaged_quantities", "StopTotalDeliveryDamagedQuantities", ProjectResources.TotalDeliveryDamagedQuantitiesTitle, true, false, "TotalDeliveryDamagedQuantities", false, DisplayMode.Optional, DisplayMode.Required);
            // Each date-time group exposes RegionTime, RegionDateTime, LocalDateTime and LocalTime
            // descriptors. The final argument is true only for the arrival and departure groups,
            // and those two, along with the service-start group, pass Required as the first
            // display mode.
            _arrivalTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("arrival_time", "ArrivalTime", "ArrivalTimeDisplayGroup", true, true, DisplayMode.Required, DisplayMode.Optional, true);
            _plannedArrivalTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_arrival_time", "PlannedArrivalTime", "PlannedArrivalTimeDisplayGroup", true, true, DisplayMode.Optional, DisplayMode.Optional, false);
            _serviceTimeStartDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("service_start_time", "ServiceStartTime", "ServiceStartTimeDisplayGroup", true, true, DisplayMode.Required, DisplayMode.Optional, false);
            _plannedServiceTimeStartDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_service_start_time", "PlannedServiceStartTime", "PlannedServiceStartTimeDisplayGroup", true, true, DisplayMode.Optional, DisplayMode.Optional, false);
            _departureTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("departure_time", "DepartureTime", "DepartureTimeDisplayGroup", true, true, DisplayMode.Required, DisplayMode.Optional, true);
            _plannedDepartureTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_departure_time", "PlannedDepartureTime", "PlannedDepartureTimeDisplayGroup", true, true, DisplayMode.Optional, DisplayMode.Optional, false);

            #endregion Display Defaults

            #region Hide/Disable properties

            // This is a temporary measure. This logic will be separated out when the descriptors are split for ad-hoc grid views.
            // If added to the project settings then it will break shared examines as it would not exist on some examines.
            if (!Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                // Convert.ToBoolean returns false for a null string, so a missing
                // DisplayAlgoScoring setting clears the metric. That null entry is still listed in
                // the combined list below. Unlike DisplayEntityKeys, this setting is read again on
                // every construction.
                _weightedMissedServiceWindowMetric = null;
            }

            #endregion Hide/Disable properties

            #region Combine For Initialization

            // This order fixes the initial column order. The arrival group's RegionTime sits near
            // the front next to the quality column, and the departure group's RegionTime does too,
            // which is why the later departure block lists only its other three members. The
            // maintenance location descriptor is not in this list.
            var allPropertyDescriptors = new List<EntityPropertyDescriptor>
                                         {
                                             _sequenceNumber,
                                             _imageIcon,
                                             _location,
                                             _addressLine1,
                                             _addressAdminDivisionDescriptors[2],
                                             _postalCode,
                                             _distanceTo,
                                             _distanceToQuality,
                                             _distanceToDifference,
                                             _distanceToPercentageDifference,
                                             _travelTimeTo,
                                             _deliveryQuantities.Size1,
                                             _deliveryQuantities.Size2,
                                             _deliveryQuantities.Size3,
                                             _deliveryQuantitiesDifference.Size1,
                                             _deliveryQuantitiesDifference.Size2,
                                             _deliveryQuantitiesDifference.Size3,
                                             _deliveryQuantitiesPercentageDifference.Size1,
                                             _deliveryQuantitiesPercentageDifference.Size2,
                                             _deliveryQuantitiesPercentageDifference.Size3,
                                             _totalServiceTime,
                                             _totalServiceTimeDifference,
                                             _totalServiceTimePercentageDifference,
                                             _arrivalTimeDisplayGroup.RegionTime,
                                             _arrivalTimeQuality,
                                             _departureTimeDisplayGroup.RegionTime,
                                             _departureTimeQuality,
                                             _missedServiceWindowGraph,
                                             _missedServiceWindowDuration,
                                             _openTime,
                                             _closeTime,
                                             _serviceWindow1OpenTime,
                                             _serviceWindow1CloseTime,
                                             _serviceWindow2OpenTime,
                                             _serviceWindow2CloseTime,
                                             _geocodeAccuracy,
                                             _serviceWindowImportance,
                                             _priority,
                                             _alerts,
                                             _addressAdminDivisionDescriptors[0],
                                             _numberOfOrders,
                                             _maxUrgency,
                                             _deliveryDays,
                                             _locationCategory,
                                             _ordersLocked,
                                             _specialInstructions,
                                             _totalFee,
                                             _selector,
                                             _uploadSelectors,
                                             _standardInstructions,
                                             _zone,
                                             _pickupQuantities.Size1,
                                             _pickupQuantities.Size2,
                                             _pickupQuantities.Size3,
                                             _pickupQuantitiesDifference.Size1,
                                             _pickupQuantitiesDifference.Size2,
                                             _pickupQuantitiesDifference.Size3,
                                             _pickupQuantitiesPercentageDifference.Size1,
                                             _pickupQuantitiesPercentageDifference.Size2,
                                             _pickupQuantitiesPercentageDifference.Size3,
                                             _totalPickupOverQuantityDescriptors.Size1,
                                             _totalPickupOverQuantityDescriptors.Size2,
                                             _totalPickupOverQuantityDescriptors.Size3,
                                             _totalPickupShortQuantityDescriptors.Size1,
                                             _totalPickupShortQuantityDescriptors.Size2,
                                             _totalPickupShortQuantityDescriptors.Size3,
                                             _totalPickupDamagedQuantityDescriptors.Size1,
                                             _totalPickupDamagedQuantityDescriptors.Size2,
                                             _totalPickupDamagedQuantityDescriptors.Size3,
                                             _totalDeliveryOverQuantityDescriptors.Size1,
                                             _totalDeliveryOverQuantityDescriptors.Size2,
                                             _totalDeliveryOverQuantityDescriptors.Size3,
                                             _totalDeliveryShortQuantityDescriptors.Size1,
                                             _totalDeliveryShortQuantityDescriptors.Size2,
                                             _totalDeliveryShortQuantityDescriptors.Size3,
                                             _totalDeliveryDamagedQuantityDescriptors.Size1,
                                             _totalDeliveryDamagedQuantityDescriptors.Size2,
                                             _totalDeliveryDamagedQuantityDescriptors.Size3,
                                             _plannedTotalDeliveryCategory1Quantities.Size1,
                                             _plannedTotalDeliveryCategory1Quantities.Size2,
                                             _plannedTotalDeliveryCategory1Quantities.Size3,
                                             _plannedTotalDeliveryCategory2Quantities.Size1,
                                             _plannedTotalDeliveryCategory2Quantities.Size2,
                                             _plannedTotalDeliveryCategory2Quantities.Size3,
                                             _plannedTotalDeliveryCategory3Quantities.Size1,
                                             _plannedTotalDeliveryCategory3Quantities.Size2,
                                             _plannedTotalDeliveryCategory3Quantities.Size3,
                                             _plannedTotalPickupCategory1Quantities.Size1,
                                             _plannedTotalPickupCategory1Quantities.Size2,
                                             _plannedTotalPickupCategory1Quantities.Size3,
                                             _plannedTotalPickupCategory2Quantities.Size1,
                                             _plannedTotalPickupCategory2Quantities.Size2,
                                             _plannedTotalPickupCategory2Quantities.Size3,
                                             _plannedTotalPickupCategory3Quantities.Size1,
                                             _plannedTotalPickupCategory3Quantities.Size2,
                                             _plannedTotalPickupCategory3Quantities.Size3,
                                             _account,
                                             _addressLine2,
                                             _stopLocationIdentifier,
                                             _stopLocationdescription,
                                             _alternateContact,
                                             _arrivalTimeDisplayGroup.RegionDateTime,
                                             _arrivalTimeDisplayGroup.LocalDateTime,
                                             _arrivalTimeDisplayGroup.RegionTime,
                                             _arrivalTimeDisplayGroup.LocalTime,
                                             _beginDateValue,
                                             _buildingDeliverySequence,
                                             _contact,
                                             _coordinate,
                                             _country,
                                             _addressAdminDivisionDescriptors[1],
                                             _addressAdminDivisionDescriptors[3],
                                             _addressAdminDivisionDescriptors[4],
                                             _crossStreet,
                                             _departureTimeDisplayGroup.RegionDateTime,
                                             _departureTimeDisplayGroup.LocalDateTime,
                                             _departureTimeDisplayGroup.LocalTime,
                                             _distanceToGraph,
                                             _endDateValue,
                                             _plannedArrivalTimeDisplayGroup.RegionDateTime,
                                             _plannedArrivalTimeDisplayGroup.LocalDateTime,
                                             _plannedArrivalTimeDisplayGroup.RegionTime,
                                             _plannedArrivalTimeDisplayGroup.LocalTime,
                                             _plannedDepartureTimeDisplayGroup.RegionDateTime,
                                             _plannedDepartureTimeDisplayGroup.LocalDateTime,
                                             _plannedDepartureTimeDisplayGroup.RegionTime,
                                             _plannedDepartureTimeDisplayGroup.LocalTime,
                                             _plannedDistanceTo,
                                             _plannedDistanceGraph,
                                             _plannedRemainingQuantities.Size1,
                                             _plannedRemainingQuantities.Size2,
                                             _plannedRemainingQuantities.Size3,
                                             _plannedSequenceNumber,
                                             _plannedServiceTimeStartDisplayGroup.RegionDateTime,
                                             _plannedServiceTimeStartDisplayGroup.LocalDateTime,
                                             _plannedServiceTimeStartDisplayGroup.RegionTime,
                                             _plannedServiceTimeStartDisplayGroup.LocalTime,
                                             _plannedTravelTimeTo,
                                             _tollCost,
                                             _plannedTollCost,
                                             _plannedMissedServiceWindowDuration,
                                             _plannedMissedServiceWindowGraph,
                                             _preferredRouteId,
                                             _remainingQuantities.Size1,
                                             _remainingSize1Graph,
                                             _remainingQuantities.Size2, 
                                             _remainingSize2Graph,
                                             _remainingQuantities.Size3, 
                                             _remainingSize3Graph,
                                             _serviceTimeStartDisplayGroup.RegionDateTime,
                                             _serviceTimeStartDisplayGroup.LocalDateTime,
                                             _serviceTimeStartDisplayGroup.RegionTime,
                                             _serviceTimeStartDisplayGroup.LocalTime,
                                             _localizedState,
                                             _totalFixedServiceTime,
                                             _plannedDeliveryQuantities.Size1,
                                             _plannedDeliveryQuantities.Size2,
                                             _plannedDeliveryQuantities.Size3,
                                             _totalPlannedFee,
                                             _totalPlannedFixedServiceTime,
                                             _plannedPickupQuantities.Size1,
                                             _plannedPickupQuantities.Size2,
                                             _plannedPickupQuantities.Size3,
                                             _totalPlannedServiceTime,
                                             _totalPlannedServiceTimeGraph,
                                             _totalPlannedVariableServiceTime,
                                             _totalServiceTimeGraph,
                                             _totalVariableServiceTime,
                                             _consignee,
                                             _isUnserviceable,
                                             _unserviceableReasonCodeId,
                                             _isSuspended,
                                             _isCancelled,
                                             _cancelledReasonCodeId,
                                             _stopReasonCodeId,
                                             _hasSignature,
                                             _skipSignature,
                                             _weightedMissedServiceWindowMetric,
                                             _netRevenue,
                                             _fuelUsed,
                                             _fuelUsedTo,
                                             _serviceLocationServiceTimeType,
                                             _serviceLocationTimeWindowType,
                                             _serviceLocation,
                                             _serviceLocationAddress,
                                             _depot,
                                             _layoverLocation,
                                             _plannedArrivalTime,
                                             _arrivalTime,
                                             _arrivalTimeDifference,
                                             _arrivalTimePercentageDifference,
                                             _plannedDepartureTime,
                                             _departureTime,
                                             _departureTimeDifference,
                                             _departureTimePercentageDifference,
                                             _plannedServiceStartTime,
                                             _serviceStartTime,
                                             _state,
                                             _equipmentTypeRestrictions,
                                             _workerRestrictions,
                                             _planVersion,
                                             _engineHours,
                                             _engineHoursTo,
                                             _tripNumber,
                                             _templateStopSequenceNumber
                                         };

            // Enumerable.Append and ToList both build a new list, so allPropertyDescriptors itself
            // is never changed. The entity key goes after every fixed descriptor and ahead of any
            // planning, hazmat or custom entries.
            var propertyDescriptors = _displayEntityKeys ? allPropertyDescriptors.Append(_entityKeyDescriptor).ToList() : allPropertyDescriptors.ToList();
            
            if (!UserPermissions.HasDispatch)
            {
                // Enumerable.Except yields a set difference, so besides removing the eight
                // dispatch descriptors it also drops repeated entries from the remaining list,
                // using the descriptors' equality. A user without dispatch permission therefore
                // gets each remaining descriptor at most once.
                propertyDescriptors = propertyDescriptors.Except(_dispatchPropertyDescriptors).ToList();
            }

            if (UserPermissions.HasPlanning)
            {
                // The planning columns are appended after the fixed ones, so they appear at the
                // end of the default order.
                propertyDescriptors.AddRange(_strategicPropertyDescriptors);
            }

            if (hazmatEnabled)
            {
                // The hazmat descriptor is created only here, so _hazmatTypeFlags stays null
                // whenever hazmat display is off. Code reading that field must allow for null.
                _hazmatTypeFlags = CreateHazmatClassDescriptor();
                propertyDescriptors.Add(_hazmatTypeFlags);
            }

            // All property options are switched on before Initialize. The visible set is therefore
            // decided by the list passed in and by each descriptor's display modes.
            var propertyOptions = new StopPropertyOptions();
            propertyOptions.EnableAllProperties();
            // Custom properties of service locations and maintenance locations are added after the
            // hazmat entry. Both calls run on every construction, whatever the user's permissions.
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(MaintenanceLocation)));
            // The combined list and options are handed to the base Initialize call with the two
            // flags false and true. After this point the list's own entries are enumerable.
            Initialize(propertyDescriptors, propertyOptions, false, true);

            #endregion Combine For Initialization

            // Every entry the list now holds is made unsortable, overriding the AllowSorting =
            // true set earlier on the missed-window duration and previous-days columns.
            // EnableSorting is the way back.
            foreach (var item in this)
            {
                item.AllowSorting = false;
            }
        }

        #endregion Constructors

        #region Initialization

        /// <summary>
        /// Promotes each dispatch descriptor to Required in list view and plot info, leaving any
        /// Virtual mode as it is. As built here none of them is Virtual, so all eight become
        /// Required in both. It changes the shared descriptor objects but does not add back any
        /// that the permission filter removed.
        /// </summary>
        public void SetDispatchPropertiesToVisible()
        {
            foreach (var dispatchDescriptor in _dispatchPropertyDescriptors)
            {
                // Virtual columns are left virtual, so a descriptor that is never shown directly
                // is not forced into view.
                if (dispatchDescriptor.ListViewDisplay != DisplayMode.Virtual)
                {
                    dispatchDescriptor.ListViewDisplay = DisplayMode.Required;
                }
                if (dispatchDescriptor.PlotInfoDisplay != DisplayMode.Virtual)
                {
                    dispatchDescriptor.PlotInfoDisplay = DisplayMode.Required;
                }
            }
        }

        /// <summary>
        /// Re-enables sorting that the constructor switched off, for every entry except
        /// running-capacity graph columns. This makes columns sortable even where their
        /// construction set AllowSorting to false, for example delivery days or the image icon.
        /// </summary>
        public void EnableSorting()
        {
            foreach (var property in this)
            {
                // Graph columns drawn by IRunningCapacityRenderer stay unsortable. Entries with no
                // display template compare unequal to it and become sortable.
                if (property.DisplayDataTemplateType != typeof(IRunningCapacityRenderer))
                {
                    property.AllowSorting = true;
                }
            }
        }

        /// <summary>
        /// Adds a CustomPropertyDescriptor for each custom property defined on ServiceableStop. The
        /// metadata is looked up by the type's short name, "ServiceableStop".
        /// </summary>
        protected override void AddCustomPropertyDescriptors()
        {
            var customPropertyMetaDatas = EntityPropertyTool.GetCustomPropertiesMetaData(typeof(ServiceableStop).Name);
            // A null result adds nothing and leaves the save options untouched. An empty but
            // non-null result still reaches the save-option step below.
            if (customPropertyMetaDatas != null)
            {
                foreach (var customPropertyMetaData in customPropertyMetaDatas)
                {
                    // Each descriptor's path is "CustomProperties." followed by the metadata name;
                    // a property named Gate, for example, binds to "CustomProperties.Gate". Its
                    // Type is converted from the metadata data type, which is also passed to the
                    // constructor.
                    var customPropertyDescriptor = new CustomPropertyDescriptor(customPropertyMetaData.Name, string.Format("CustomProperties.{0}", customPropertyMetaData.Name), typeof(ServiceableStop), customPropertyMetaData.DataType)
                    {
                        Title = customPropertyMetaData.DisplayName,
                        Type = customPropertyMetaData.DataType.ToSystemType(),
                        Length = customPropertyMetaData.Length,
                        IsCalculated = customPropertyMetaData.IsCalculated
                    };
                    Add(customPropertyDescriptor);
                }

                // Custom properties are marked for saving unless the list allows them without save
                // options. This happens once after the loop, even when no metadata entries were
                // added.
                if (!AllowCustomPropertiesWithoutSaveOptions)
                {
                    SavePropertyOptions.CustomProperties = true;
                }
            }
        }

        /// <summary>
        /// Builds the hazmat flags column with a title that depends on the default country. A null
        /// country keeps the hazmat title.
        /// </summary>
        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            string hazmatClassTitle = ProjectResources.HazmatClassificationsTitle;
            var businessUnit = _regionContext.BusinessUnit;
            var defaultCountry = businessUnit.DefaultCountry;
            // The comparison is ordinal and case-sensitive. "USA" keeps the hazmat title, while
            // any other abbreviation, for example "CAN", switches to the dangerous-goods title.
            if (defaultCountry != null && !defaultCountry.ISO3Abbr.Equals("USA"))
            {
                hazmatClassTitle = ProjectResources.DangerousGoodsClassificationsTitle;
            }
            // Bound to the serviceable stop's HazmatTypeFlags and typed NetworkHazmatTypeFlags. It
            // is rendered by IHazmatRenderer, optional in plot info and closed to mass edit.
            return new EntityPropertyDescriptor("hazmat_type_flags", "ServiceableStopValue.HazmatTypeFlags", typeof(ServiceableStop))
            {
                Title = hazmatClassTitle,
                Type = typeof(NetworkHazmatTypeFlags),
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IHazmatRenderer)
            };
        }

        #endregion Initialization
    }
}
