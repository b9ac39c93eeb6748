/*
 * Builds the ordered list of column and field descriptors for the Region entity, shaped by the
 * current user's permissions and purchased features. The constructor first creates paired worker
 * and helper-worker cost descriptors for this instance. It then assembles one list from the static
 * shared descriptors, then either the cost descriptors or a single placeholder, then generic
 * descriptors made by reflection over a RegionPropertyOptions object. That list goes to the base
 * Initialize. The options object comes from the _savePropertyOptions getter, which builds a new
 * object on every read from permission checks and an admin-session lookup. Static descriptors are
 * shared by all instances, so changes the constructor makes to them stay visible to later
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides descriptions for domain model properties.
    /// </summary>
    public class RegionPropertyDescriptorList : EntityPropertyDescriptorList<Region>
    {
        /// <summary>
        /// Only AddAllPropertyDescriptor reads this, to resolve the logger inside its catch block,
        /// so it must be set before that method runs.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// The base constructor runs before any statement in this body, so the base class sees none
        /// of the cost descriptors while it is constructing. The body reads the static
        /// UserPermissions and SingleRegionContext.Current state at the moment of construction; in
        /// the shown code, regionContext is only handed on to the base.
        /// </summary>
        public RegionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Cost descriptors come in pairs. Each property under Defaults.WorkerCost has a
            // "_helper" twin bound to the same property under Defaults.HelperWorkerCost, with its
            // own caption and matching Region validator. Every one starts with the confidential
            // column header renderer, and the helper half may be switched to the purchasable
            // renderer further down. Numeric formatting for the double-typed ones is taken from
            // the matching validator's Expression, so formatting follows whatever that validator
            // defines.
            _fixedRouteCost = new EntityPropertyDescriptor(
                "fixed_route_cost", "Defaults.WorkerCost.FixedRouteCost", typeof(Region))
            {
                Title = ProjectResources.FixedRouteCostCaption,
                Type = typeof(double), FormatExpression = Region.DefaultsWorkerCostFixedRouteCostValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _fixedRouteCostHelper = new EntityPropertyDescriptor(
                "fixed_route_cost_helper", "Defaults.HelperWorkerCost.FixedRouteCost", typeof(Region))
            {
                Title = ProjectResources.FixedRouteCostHelperCaption,
                Type = typeof(double), FormatExpression = Region.DefaultsHelperWorkerCostFixedRouteCostValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            // Distance-valued costs use ClientPropertyDescriptor, which gets both the ".Value"
            // path and the path of the Distance object itself, while the plain double properties
            // get a single path.
            _minimumDistance = new ClientPropertyDescriptor("min_distance", "Defaults.WorkerCost.MinDistance.Value",
                "Defaults.WorkerCost.MinDistance", typeof (Region))
            {
                Title = ProjectResources.MinDistanceCaption,
                Type = typeof(Distance), FormatExpression = Region.DefaultsWorkerCostMinDistanceValueValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _minimumDistanceHelper = new ClientPropertyDescriptor("min_distance_helper", "Defaults.HelperWorkerCost.MinDistance.Value",
                "Defaults.HelperWorkerCost.MinDistance", typeof (Region))
            {
                Title = ProjectResources.MinDistanceHelperCaption,
                Type = typeof (Distance), FormatExpression = Region.DefaultsHelperWorkerCostMinDistanceValueValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _minimumSizeCount = new EntityPropertyDescriptor("min_size_count", "Defaults.WorkerCost.MinSizeCount", typeof(Region))
            {
                Title = ProjectResources.MinSizeCountCaption,
                Type = typeof(double), FormatExpression = Region.DefaultsWorkerCostMinSizeCountValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _minimumSizeCountHelper = new EntityPropertyDescriptor("min_size_count_helper", "Defaults.HelperWorkerCost.MinSizeCount", typeof(Region))
            {
                Title = ProjectResources.MinSizeCountHelperCaption,
                Type = typeof(double), FormatExpression = Region.DefaultsHelperWorkerCostMinSizeCountValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            // The TimeSpan-typed properties (minimum time here and overtime start below) attach
            // the whole validator as a ValidationRule instead of borrowing its Expression as a
            // FormatExpression.
            _minimumTime = new EntityPropertyDescriptor("min_Time", "Defaults.WorkerCost.MinTime", typeof(Region))
            {
                Title = ProjectResources.MinTimeCaption,
                Type = typeof(TimeSpan), ValidationRule = Region.DefaultsWorkerCostMinTimeValidator,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _minimumTimeHelper = new EntityPropertyDescriptor("min_Time_helper", "Defaults.HelperWorkerCost.MinTime", typeof(Region))
            {
                Title = ProjectResources.MinTimeHelperCaption,
                Type = typeof(TimeSpan), ValidationRule = Region.DefaultsHelperWorkerCostMinTimeValidator,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            // The int-typed minimum stops pair sets neither a FormatExpression nor a
            // ValidationRule.
            _minimumStops = new EntityPropertyDescriptor("minimum_stops", "Defaults.WorkerCost.MinimumStops", typeof(Region))
            {
                Title = ProjectResources.MinimumStopsCaption,
                Type = typeof(int),
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _minimumStopsHelper = new EntityPropertyDescriptor("minimum_stops_helper", "Defaults.HelperWorkerCost.MinimumStops", typeof(Region))
            {
                Title = ProjectResources.MinimumStopsHelperCaption,
                Type = typeof(int),
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _overtimeHoursBegin = new EntityPropertyDescriptor("overtime_hours_begin", "Defaults.WorkerCost.OvertimeHoursBegin", typeof(Region))
            {
                Title = ProjectResources.OvertimeHoursBeginCaption,
                Type = typeof(TimeSpan),
                ValidationRule = Region.DefaultsWorkerCostOvertimeHoursBeginValidator,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _overtimeHoursBeginHelper = new EntityPropertyDescriptor("overtime_hours_begin_helper", "Defaults.HelperWorkerCost.OvertimeHoursBegin",
                typeof(Region))
            {
                Title = ProjectResources.OvertimeHoursBeginHelperCaption,
                Type = typeof(TimeSpan),
                ValidationRule = Region.DefaultsHelperWorkerCostOvertimeHoursBeginValidator,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _regularPayRate = new EntityPropertyDescriptor("regular_pay_rate", "Defaults.WorkerCost.RegularPayRate", typeof(Region))
            {
                Title = ProjectResources.RegularPayRateCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsWorkerCostRegularPayRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            // AddAllPropertyDescriptor compares descriptor names as exact strings, so this name
            // counts exactly as written here.
            _regularPayRateHelper = new EntityPropertyDescriptor("regular_pay_ratehelper", "Defaults.HelperWorkerCost.RegularPayRate",
                typeof(Region))
            {
                Title = ProjectResources.RegularPayRateHelperCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsHelperWorkerCostRegularPayRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _overtimePayRate = new EntityPropertyDescriptor("overtime_pay_rate", "Defaults.WorkerCost.OvertimePayRate", typeof(Region))
            {
                Title = ProjectResources.OvertimePayRateCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsWorkerCostOvertimePayRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _overtimePayRateHelper = new EntityPropertyDescriptor("overtime_pay_rate_helper", "Defaults.HelperWorkerCost.OvertimePayRate",
                typeof(Region))
            {
                Title = ProjectResources.OvertimePayRateHelperCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsHelperWorkerCostOvertimePayRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _perStopRate = new EntityPropertyDescriptor("per_stop_rate", "Defaults.WorkerCost.PerStopRate", typeof(Region))
            {
                Title = ProjectResources.PerStopRateCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsWorkerCostPerStopRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _perStopRateHelper = new EntityPropertyDescriptor("per_stop_rate_helper", "Defaults.HelperWorkerCost.PerStopRate", typeof(Region))
            {
                Title = ProjectResources.PerStopRateHelperCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsHelperWorkerCostPerStopRateValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            // The DistanceCost pair is bound like the Distance pair, through a ".Value" path plus
            // the path of the object itself.
            _perDistanceRate = new ClientPropertyDescriptor("per_distance_rate", "Defaults.WorkerCost.PerDistanceRate.Value",
                "Defaults.WorkerCost.PerDistanceRate", typeof (Region))
            {
                Title = ProjectResources.PerDistanceRateCaption,
                Type = typeof(DistanceCost), FormatExpression = Region.DefaultsWorkerCostPerDistanceRateValueValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _perDistanceRateHelper = new ClientPropertyDescriptor("per_distance_rate_helper",
                "Defaults.HelperWorkerCost.PerDistanceRate.Value", "Defaults.HelperWorkerCost.PerDistanceRate", typeof (Region))
            {
                Title = ProjectResources.PerDistanceRateHelperCaption,
                Type = typeof(DistanceCost), FormatExpression = Region.DefaultsHelperWorkerCostPerDistanceRateValueValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _perSizeOverMinimum = new EntityPropertyDescriptor("per_size_over_min", "Defaults.WorkerCost.PerSizeOverMin", typeof(Region))
            {
                Title = ProjectResources.PerSizeOverMinCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsWorkerCostPerSizeOverMinValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            _perSizeOverMinimumHelper = new EntityPropertyDescriptor("per_size_over_min_helper",
                "Defaults.HelperWorkerCost.PerSizeOverMin", typeof(Region))
            {
                Title = ProjectResources.PerSizeOverMinHelperCaption,
                Type = typeof(double),
                FormatExpression = Region.DefaultsHelperWorkerCostPerSizeOverMinValidator.Expression,
                ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
            };
            
            // Assigned after the cost descriptors but before AddAllPropertyDescriptor runs at the
            // end of the constructor. That method's catch block resolves the logger from this
            // field, so moving the assignment later would leave it null there.
            _container = container;
            // Collects the descriptors passed to Initialize. The parent region, identifier and
            // hidden-costs placeholder go through Add instead, so they are not in this list and
            // AddAllPropertyDescriptor does not see their names.
            var propertyDescriptors = new List<EntityPropertyDescriptor>();

            // With a region hierarchy, the grid sorts ascending by parent region (sort index 0)
            // and then by identifier (index 1). The parent column is added ahead of the
            // identifier. Because _identifierPropertyDescriptor is static, these sort settings
            // stay on it for every later instance in the process, including ones built without a
            // hierarchy.
            if (UserPermissions.HasRegionHierarchy)
            {
                Add(_parentRegionPropertyDescriptor);
                _identifierPropertyDescriptor.DefaultSort = true;
                _identifierPropertyDescriptor.ListColumnSortOrder = SortingDetail.OrderType.Ascending;
                _identifierPropertyDescriptor.ListColumnSortIndex = 1;
            }

            // Added in either case, so when the parent region is present it always precedes the
            // identifier in Add order.
            Add(_identifierPropertyDescriptor);
            // Copies references from the static base list. The descriptor objects themselves stay
            // shared, so any setting changed on one of them reaches every instance that holds it.
            propertyDescriptors.AddRange(_basePropertyDescriptors);

            // The static line-items descriptor is also an element of _basePropertyDescriptors, so
            // setting it here changes the entry just copied into the list. Both branches assign
            // ListViewDisplay, so each construction overwrites the previous value: ViewOnly when
            // the current business unit uses line items, Hide otherwise.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                _useLineItemsToCalculateOrderSizesPropertyDescriptor.ListViewDisplay = DisplayMode.ViewOnly;
            }
            else
            {
                _useLineItemsToCalculateOrderSizesPropertyDescriptor.ListViewDisplay = DisplayMode.Hide;
            }

            // Read once here. It decides below whether the 22 cost descriptors are included or
            // replaced by the single hidden-costs placeholder.
            var showRegionCost = UserPermissions.Current.HasPermission(Permission.RegionCostView);

            // Without the helper-on-route purchased feature, all eleven helper descriptors switch
            // to the purchasable header renderer and record the feature they need. The eleven
            // worker descriptors keep the confidential renderer. This runs whatever showRegionCost
            // is, but it only becomes visible if the cost descriptors are added below.
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics))
            {
                // Holds the purchasable header renderer type that replaces, on each helper
                // descriptor, the confidential renderer type set in the initializers above.
                var confidentialColumnCallback = typeof(IPurchasableColumnHeaderRenderer);

                _regularPayRateHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _regularPayRateHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _overtimePayRateHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _overtimePayRateHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _overtimeHoursBeginHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _overtimeHoursBeginHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _fixedRouteCostHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _fixedRouteCostHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _minimumDistanceHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _minimumDistanceHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _minimumSizeCountHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _minimumSizeCountHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _minimumTimeHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _minimumTimeHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _minimumStopsHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _minimumStopsHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _perStopRateHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _perStopRateHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _perDistanceRateHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _perDistanceRateHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
                _perSizeOverMinimumHelper.ColumnHeaderTemplateType = confidentialColumnCallback;
                _perSizeOverMinimumHelper.PurchasableFeature = PurchasableFeaturesEx.WorkerCostPerHelperOnRouteSpecifics;
            }


            // Users with the region-cost-view permission get all worker and helper cost
            // descriptors. Others get one confidential-costs-hidden column instead. Excluded cost
            // descriptors are absent from propertyDescriptors, so their names cannot suppress
            // generic descriptors in AddAllPropertyDescriptor.
            if (showRegionCost)
            {
                // Worker and helper stay adjacent in this order: fixed route cost, minimum
                // distance, minimum size count, minimum time, minimum stops, overtime start,
                // regular pay, overtime pay, per stop, per distance, per size over minimum.
                var costPropertyDescriptors = new List<EntityPropertyDescriptor>
                {
                    _fixedRouteCost,
                    _fixedRouteCostHelper,
                    _minimumDistance,
                    _minimumDistanceHelper,
                    _minimumSizeCount,
                    _minimumSizeCountHelper,
                    _minimumTime,
                    _minimumTimeHelper,
                    _minimumStops,
                    _minimumStopsHelper,
                    _overtimeHoursBegin,
                    _overtimeHoursBeginHelper,
                    _regularPayRate,
                    _regularPayRateHelper,
                    _overtimePayRate,
                    _overtimePayRateHelper,
                    _perStopRate,
                    _perStopRateHelper,
                    _perDistanceRate,
                    _perDistanceRateHelper,
                    _perSizeOverMinimum,
                    _perSizeOverMinimumHelper
                };
                propertyDescriptors.AddRange(costPropertyDescriptors);
            }
            else
            {
                // The placeholder is a static descriptor added through Add, so it does not enter
                // propertyDescriptors.
                Add(_confidentialCostsHiddenPropertyDescriptor);
            }
            // Called after the parent region, identifier and placeholder have been added and
            // before the reflection-generated descriptors are computed.
            AddStandardPropertyDescriptors();
            // AddAllPropertyDescriptor builds and returns a separate list while only reading
            // propertyDescriptors, so appending its result here does not change the list while it
            // is being enumerated. This read of _savePropertyOptions builds one options object.
            // The next line reads the property again and gets a second, separately built object.
            propertyDescriptors.AddRange(AddAllPropertyDescriptor(_savePropertyOptions, propertyDescriptors));

            // Initialize gets the combined list and a newly built options object. That object
            // matches the one used for generation only if permissions and the admin session are
            // unchanged between the two reads.
            Initialize(propertyDescriptors, _savePropertyOptions);
        }
        /// <summary>
        /// The 22 cost descriptors are per-instance fields created in the constructor, unlike the
        /// static descriptors below. That is why switching the helper header renderer affects only
        /// this instance.
        /// </summary>
        private EntityPropertyDescriptor _fixedRouteCost;
        private EntityPropertyDescriptor _fixedRouteCostHelper;
        private ClientPropertyDescriptor _minimumDistance;

        private ClientPropertyDescriptor _minimumDistanceHelper;
        private EntityPropertyDescriptor _minimumSizeCount;
        private EntityPropertyDescriptor _minimumSizeCountHelper;
        private EntityPropertyDescriptor _minimumTime;
        private EntityPropertyDescriptor _minimumTimeHelper;
        private EntityPropertyDescriptor _minimumStops;
        private EntityPropertyDescriptor _minimumStopsHelper;
        private EntityPropertyDescriptor _overtimeHoursBegin;
        private EntityPropertyDescriptor _overtimeHoursBeginHelper;
        private EntityPropertyDescriptor _regularPayRate;
        private EntityPropertyDescriptor _regularPayRateHelper;
        private EntityPropertyDescriptor _overtimePayRate;
        private EntityPropertyDescriptor _overtimePayRateHelper;
        private EntityPropertyDescriptor _perStopRate;
        private EntityPropertyDescriptor _perStopRateHelper;
        private ClientPropertyDescriptor _perDistanceRate;
        private ClientPropertyDescriptor _perDistanceRateHelper;
        private EntityPropertyDescriptor _perSizeOverMinimum;
        private EntityPropertyDescriptor _perSizeOverMinimumHelper;
        /// <summary>
        /// Static placeholder shown in place of all cost columns. It is a string column with auto
        /// filter, column filter, sorting, querying and mass edit all turned off.
        /// </summary>
        private static EntityPropertyDescriptor _confidentialCostsHiddenPropertyDescriptor = 
           new EntityPropertyDescriptor("confidential_costs_hidden", "ConfidentialCostsHidden", typeof(Region))
            {
                Title = ProjectResources.ConfidentialCostsHidden, Type = typeof(string), AllowAutoFilter = false, 
                AllowColumnFilter = false, AllowSorting = false, IsQueryable = false,
                AllowMassEdit = false
            };
        /// <summary>
        /// Shared by all instances. The constructor may set default sort, sort order and sort index
        /// on it, and those settings persist afterwards.
        /// </summary>
        private static EntityPropertyDescriptor _identifierPropertyDescriptor = CreateIdentifierPropertyDescriptor();
        /// <summary>
        /// Must be declared above _basePropertyDescriptors. Static field initializers run in
        /// textual order, so moving this below would put null into that list. Each constructor call
        /// sets its ListViewDisplay.
        /// </summary>
        private static EntityPropertyDescriptor _useLineItemsToCalculateOrderSizesPropertyDescriptor = 
            new EntityPropertyDescriptor("use_lineitems_to_calculate_order_sizes", "UseLineItemsToCalculateOrderSizes",
                typeof(Region))
            {
                Title = ProjectResources.UseLineItemsToCalculateOrderSizesTitle, Type = typeof(bool)
            };
        /// <summary>
        /// Added only when the user has a region hierarchy. Sort index 0 ascending makes it the
        /// primary sort ahead of the identifier's index 1, and its column is fixed to the left side
        /// of the DevExpress grid.
        /// </summary>
        private static RelatedEntityPropertyDescriptor _parentRegionPropertyDescriptor =
          new RelatedEntityPropertyDescriptor("parent_region", "ParentRegion", typeof(Region))
          {
              Title = ProjectResources.ParentRegionTitle, Type = typeof(Region), AllowMassEdit = false,
              DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Region>),
              DescriberProperties = EntityDescriber.GetDescriberProperties<Region>("ParentRegion"),
              ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left,
              DefaultSort = true, ListColumnSortOrder = SortingDetail.OrderType.Ascending, ListColumnSortIndex = 0
          };
        /// <summary>
        /// Built once, when the type is first initialized. Every resource title and the
        /// BusinessUnitAliasTool size aliases used in the bulk-threshold titles are read at that
        /// moment and not refreshed for later instances. The two transit matrix start time entries
        /// share one title: the ITimeOfDay one is hidden from list views, and the string one is not
        /// queryable.
        /// </summary>
        private static List<EntityPropertyDescriptor> _basePropertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new RelatedEntityPropertyDescriptor("business_unit", "BusinessUnit", typeof(Region))
            {
                // Business unit, carrier and default depot turn mass edit off, while the other
                // related defaults, such as equipment type and order class, do not set it. Carrier
                // builds its describer properties with CompositeModelDescriber; the other related
                // entries here use EntityDescriber.
                Title = ProjectResources.BusinessUnitTitle, Type = typeof(BusinessUnit), AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<BusinessUnit>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<BusinessUnit>("BusinessUnit")
            },
            new RelatedEntityPropertyDescriptor("carrier", "Carrier", typeof(Region))
                {
                    Title = Common.Core.Resources.ProjectResources.CarrierTitleSingular,
               Type = typeof(Carrier), AllowMassEdit = false,
               DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Carrier>),
                DescriberProperties = CompositeModelDescriber.GetDescriberProperties<Carrier>("Carrier")
            },
             CreateDescriptionPropertyDescriptor(),
            new RelatedEntityPropertyDescriptor("default_depot", "DefaultDepot", typeof (Region), "Defaults.Depot")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.DepotTitle),
                Type = typeof (Depot), AllowMassEdit = false,
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<Depot>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Defaults.Depot")
            },
            new RelatedEntityPropertyDescriptor("default_equipment_type", "DefaultEquipmentType",
                typeof (Region), "Defaults.EquipmentType")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.EquipmentTypeTitle),
                Type = typeof (EquipmentType),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<EquipmentType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<EquipmentType>("Defaults.EquipmentType")
            },
            new RelatedEntityPropertyDescriptor("default_location_category", "DefaultLocationCategory",
                typeof (Region), "Defaults.LocationCategory")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.LocationCategoryTitle),
                Type = typeof (LocationCategory),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<LocationCategory>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("Defaults.LocationCategory")
            },
            new RelatedEntityPropertyDescriptor("default_service_time_type", "DefaultServiceTimeType",
                typeof (Region), "Defaults.ServiceTimeType")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.ServiceTimeTypeTitle),
                Type = typeof (ServiceTimeType),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<ServiceTimeType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<ServiceTimeType>("Defaults.ServiceTimeType")
            },
            new RelatedEntityPropertyDescriptor("default_order_class", "DefaultOrderClass", typeof (Region),
                "Defaults.OrderClass")
            {
                Title =  string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.OrderClassTitle),
                Type = typeof (OrderClass),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<OrderClass>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<OrderClass>("Defaults.OrderClass")
            },
            new RelatedEntityPropertyDescriptor("default_time_window_type", "DefaultTimeWindowType",
                typeof (Region), "Defaults.TimeWindowType")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.TimeWindowTypeTitle),
                Type = typeof (TimeWindowType),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<TimeWindowType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<TimeWindowType>("Defaults.TimeWindowType")
            },
            new RelatedEntityPropertyDescriptor("default_package_type", "DefaultPackageType", typeof (Region),
                "Defaults.PackageType")
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, Common.Core.Resources.ProjectResources.PackageTypeTitle),
                Type = typeof (PackageType),
                DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<PackageType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<PackageType>("Defaults.PackageType"),
                IsQueryable = false
            },
            new ClientPropertyDescriptor("default_time_window_importance", "DefaultTimeWindowImportance",
                "Defaults.TimeWindowImportance", typeof (Region), typeof(string))
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.TimeWindowImportanceTitle),
                Type = typeof (TimeWindowImportance)
            },
            new EntityPropertyDescriptor("defaults_bulk_threshold_size1", "Defaults.BulkThreshold.Size1", typeof (Region))
            {
                AllowGrouping = true, AllowMassEdit = false,
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString,string.Format(
                ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size1 )),
                Type = typeof (double), FormatExpression = Region.DefaultsBulkThresholdSize1Validator.Expression
            },
            new EntityPropertyDescriptor("defaults_bulk_threshold_size2", "Defaults.BulkThreshold.Size2", typeof (Region))
            {
                AllowGrouping = true, AllowMassEdit = false,
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString,string.Format(
                ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size2 )),
                Type = typeof (double), FormatExpression = Region.DefaultsBulkThresholdSize2Validator.Expression
            },
            new EntityPropertyDescriptor("defaults_bulk_threshold_size3", "Defaults.BulkThreshold.Size3", typeof (Region))
            {
                AllowGrouping = true, AllowMassEdit = false,
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString,string.Format(
                ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size3 )),
                Type = typeof (double), FormatExpression = Region.DefaultsBulkThresholdSize3Validator.Expression
            },
            new ClientPropertyDescriptor("default_timezone", "DefaultTimeZoneDescription", "Defaults.TimeZone",
                typeof (Region), typeof(string))
            {
                Title = string.Format(
                ProjectResources.DefaultsTitleFormatString, ProjectResources.TimeZoneTitle),
                Type = typeof (WorldTimeZone)
            },
            new EntityPropertyDescriptor("business_week", "BusinessWeek", typeof (Region))
            {
                Title = ProjectResources.BusinessWeekTitle,
                Type = typeof (DayOfWeekFlags), AllowAutoFilter = false, AllowColumnFilter = false,
                AllowSorting = false, DisplayDataTemplateType = typeof (IDaysOfTheWeekRenderer), IsQueryable = false
            },
            new ClientPropertyDescriptor("auto_generate_routing_session", "AutoGenerateRoutingSession",
                "RoutingSessions.AutoCreateSession", typeof (Region), typeof(bool))
            {
                Title = ProjectResources.AutoGenerateRoutingSessionTitle,  Type = typeof (bool)
            },
            new ClientPropertyDescriptor("service_radius", "ServiceRadius.Value", "ServiceRadius",
                typeof (Region), null)
            {
                Title = ProjectResources.ServiceRadiusTitle,
                Type = typeof (Distance), FormatExpression = Region.ServiceRadiusValueValidator.Expression
            },
            new ClientPropertyDescriptor("transit_matrix_build_start_time", "TransitMatrixBuildStartTime",
                "TransitMatrixTimeOfDayToSendBuildRequest", typeof(Region), typeof(string))
            {
                Type = typeof (ITimeOfDay), Title = ProjectResources.TransitMatrixBuildStartTimeTitle,
                FormatExpression = Region.TransitMatrixBuildStartTimeValidator.Expression,
                AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("transit_matrix_start_time_string", "TransitMatrixStartTimeString", typeof (Region))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TransitMatrixBuildStartTimeTitle, Type = typeof (string), IsQueryable = false
            },
            new EntityPropertyDescriptor("cost_of_fuel", "CostOfFuel", typeof(Region))
            {
                Type = typeof(double), Title = ProjectResources.CostOfFuelTitle, ListViewDisplay = DisplayMode.ViewOnly
            },
            _useLineItemsToCalculateOrderSizesPropertyDescriptor,
            new EntityPropertyDescriptor("combine_orders_enabled", "CombineOrders.Enabled", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersTitle),
                    Type = typeof (bool)
            },
            new EntityPropertyDescriptor("combine_orders_split_orders", "CombineOrders.SplitOrders", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.SplitOrdersTitle),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor(
                "combine_orders_different_line_item_type", "CombineOrders.WithDifferentLineItemType", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentLineItemTypesTitle),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_order_class", "CombineOrders.WithDifferentOrderClass", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentOrderClassTitle),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_selector", "CombineOrders.WithDifferentSelector", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentSelectorTitle),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_time_windows", "CombineOrders.WithDifferentTimeWindows", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentTimeWindowsTitle),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_order_start_date", "CombineOrders.WithDifferentOrderBeginDate", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentBeginDate),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_order_end_date", "CombineOrders.WithDifferentOrderEndDate", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentEndDate),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("combine_orders_different_order_urgency", "CombineOrders.WithDifferentOrderUrgency", typeof (Region))
            {
                Title = string.Format(
                    ProjectResources.DefaultsTitleFormatString, ProjectResources.CombineOrdersWithDifferentUrgency),
                    Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("associate_unknown_stops_with_poi", "AutoArriveDepart.AssociateUnknownStopsWithPOI",
                typeof (Region))
            {
                Title = ProjectResources.AssociateUnknownStopsWithPOI,
                Type = typeof (bool), IsQueryable = false, AllowMassEdit = true, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("auto_create_unplanned_serviceable_stops",
                "AutoArriveDepart.AutoCreateUnplannedServiceableStops", typeof (Region))
            {
                Title = ProjectResources.AutoCreateUnplannedServiceableStops,
                Type = typeof (bool), IsQueryable = false, AllowMassEdit = true, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("defaults_quantities", "Defaults.BulkThreshold", typeof(Region))
            {
                Title = ProjectResources.BulkThresholdTitle,  Type = typeof(Quantities), IsQueryable = false,
                ListViewDisplay = DisplayMode.Hide
            },
            new LocalizedPropertyDescriptor("telematics_provider_type", "ProviderType", typeof (Region),
                typeof (string), "Telematics.TelematicsProvider.")
            {
                Title = ProjectResources.TelematicsProviderTypeTitle, Type = typeof (TelematicsProviderType),
            },
            new EntityPropertyDescriptor("warn_before_dispatching_route_with_no_worker",
                "WarnBeforeDispatchingRouteWithNoWorker", typeof(Region))
            {
                Title = ProjectResources.WarnBeforeDispatchingRouteWithNoWorker,
                Type = typeof (bool), IsQueryable = false, AllowMassEdit = true, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("warn_before_dispatching_route_with_no_equipment",
                "WarnBeforeDispatchingRouteWithNoEquipment", typeof(Region))
            {
                Title = ProjectResources.WarnBeforeDispatchingRouteWithNoEquipment,
                Type = typeof (bool), IsQueryable = false, AllowMassEdit = true, ListViewDisplay = DisplayMode.Hide
            },
            new EntityPropertyDescriptor("region_level_entity_key", "RegionLevelEntityKey", typeof (Region))
            {
                Title = "RegionLevelEntityKey",
                Type = typeof (bool), IsQueryable = false, AllowMassEdit = false, ListViewDisplay = DisplayMode.Hide
            },


            new EntityPropertyDescriptor("max_urgency", "MaxUrgency", typeof (Region))
            {
                Type = typeof (int), Title = ProjectResources.MaxUrgencyTitle
            },
            new EntityPropertyDescriptor("shortest_distance", "ShortestDistance", typeof (Region))
            {
                Type = typeof (int), Title = ProjectResources.ShortestDistanceTitle,
                AllowMassEdit = false
            },
            new ClientPropertyDescriptor("max_friend_distance", "MaxFriendDistance",
                "MatrixOptionsOverride.MaxFriendDistance", typeof (Region), typeof (Distance))
            {
                Title = ProjectResources.MaxFriendDistanceTitle,
                Type = typeof (Distance), AllowMassEdit = false
            },
            new ClientPropertyDescriptor("max_friend_count", "MaxFriendCount",
                "MatrixOptionsOverride.MaxFriendCount", typeof (Region), typeof (int))
            {
                Title = ProjectResources.MaxFriendCountTitle,
                Type = typeof (int), AllowMassEdit = false
            },
            new ClientPropertyDescriptor("max_depot_distance", "MaxDepotDistance",
                "MatrixOptionsOverride.MaxDepotDistance", typeof (Region), typeof (Distance))
            {
                Title = ProjectResources.MaxDepotDistanceTitle,
                Type = typeof (Distance), AllowMassEdit = false
            },
        };


        /// <summary>
        /// Produces one generic descriptor for each bool property of the options object that is
        /// true and whose name no descriptor in excludeDescriptors already uses. For example, with
        /// Dispatch true and no descriptor named "Dispatch" in the list, a generic "Dispatch"
        /// descriptor is returned. If Dispatch is false, or a descriptor already has that name,
        /// nothing is added for it. An exception ends the loop, is logged, and the descriptors
        /// collected before it are still returned.
        /// </summary>
        private List<EntityPropertyDescriptor> AddAllPropertyDescriptor(RegionPropertyOptions propertyOptions,
            List<EntityPropertyDescriptor> excludeDescriptors)
        {
            // Records the property being processed so the log message can name it. It stays empty
            // if the failure happens before the loop reaches its first property.
            string errorPropName = string.Empty;
            var entityPropertyDescriptors = new List<EntityPropertyDescriptor>();

            try
            {
                // Only public properties whose type is exactly bool take part; properties of any
                // other type on the options object are ignored.
                var savePropertyOptionsProperties = propertyOptions.GetType().GetProperties()
                    .Where(x => x.PropertyType == typeof(bool)).ToArray();
                foreach (PropertyInfo propertyInfo in savePropertyOptionsProperties)
                {
                    errorPropName = propertyInfo.Name;
                    // The value is read by name and cast to bool. The exclusion check compares
                    // descriptor names to the property name as exact, case-sensitive strings, so a
                    // descriptor must carry the option's property name verbatim to suppress the
                    // generic one.
                    if ((bool)propertyOptions.GetPropertyValue(propertyInfo.Name) &&
                        !excludeDescriptors.Exists(x => x.Name == propertyInfo.Name))
                    {
                        entityPropertyDescriptors.Add(CreateGenericDescriptor(propertyInfo.Name, true));
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so the constructor carries on with
                // whatever descriptors were gathered.
                _container.Resolve<ICustomLogger>().LogError("Property Descriptor name: " +
                    errorPropName + ". Message: " + e.Message, false);
            }
            
            return entityPropertyDescriptors;            
        }
        /// <summary>
        /// A property, not a field. Every read creates a new options object, repeats all permission
        /// checks and resolves the admin session from the service locator again.
        /// </summary>
        private RegionPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new RegionPropertyOptions();
                // The assignments below override whatever EnableAllProperties set. Any option not
                // assigned below keeps the value EnableAllProperties gives it, and, if that is
                // true, gets a generic descriptor.
                propertyOptions.EnableAllProperties();
                // These two are disabled for every user, whatever their permissions.
                propertyOptions.TransitMatrixBuildRequestSenderEnabled = false;
                propertyOptions.AutonomousOptimization = false;

                // Hiding dispatch properties for non-dispatchers.
                if (!UserPermissions.HasDispatch)
                {
                    // The seven dispatch-related options are cleared together for users without
                    // dispatch; users with dispatch keep the values set earlier.
                    propertyOptions.MobileDevice = false;
                    propertyOptions.Dispatch = false;
                    propertyOptions.AutonomousOptimization = false;
                    propertyOptions.AutoArriveDepart = false;
                    propertyOptions.StationaryEvent = false;
                    propertyOptions.TimeLimitToArchiveCompletedRoutes = false;
                    propertyOptions.Telematics = false;
                }

                // DVIR needs both compliance and DVIR permission, and Ifta needs compliance and
                // Ifta, while Hos and ComplianceAddress need compliance alone. For example, with
                // compliance but not DVIR, DVIR is false while Hos and ComplianceAddress are true.
                // Without compliance, all four are false. These are plain assignments, so they
                // override the earlier values in both directions.
                propertyOptions.DVIR = UserPermissions.HasCompliance && UserPermissions.HasDVIR;
                propertyOptions.Ifta = UserPermissions.HasCompliance&& UserPermissions.HasIfta;
                propertyOptions.Hos = UserPermissions.HasCompliance;
                propertyOptions.ComplianceAddress = UserPermissions.HasCompliance;

                // Each option in this block is set to false for every user regardless of
                // permissions, so none of them gets a generic descriptor.
                propertyOptions.Video = false;
                propertyOptions.BelbemexNavigation = false;
                propertyOptions.TravelPathCalculator = false;
                propertyOptions.DriverRouteCompliance = false;
                propertyOptions.CoPilotAllowCellularMapDownload = false;
                propertyOptions.CoPilotAllowTelematicsDevHotspotMapDownload = false;
                propertyOptions.CoPilotAllowAutomaticMapUpgrades = false;
                propertyOptions.CoPilotUSACANMapDataRegions = false;
                propertyOptions.CoPilotEnableRouteSync = false;
                propertyOptions.CoPilotRouteSyncNumWaypointsPerStop = false;
                propertyOptions.PreferredFuelPriceSortOption = false;
                propertyOptions.CoPilotUseAssignedOT1RoutingProfile = false;
                propertyOptions.CoPilotArrivedStopDistHundredths = false;

                // The admin session comes from the global service locator rather than the injected
                // container, and the matrix-override option follows its IsValid flag.
                bool hasAdminPermission = ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid;
                propertyOptions.MatrixOptionsOverride = hasAdminPermission;

                // Matches the constructor, which adds the parent region column only with a region
                // hierarchy. Without one, this option is cleared too; with one, it keeps the value
                // EnableAllProperties gave it.
                if (!UserPermissions.HasRegionHierarchy)
                {
                    propertyOptions.ParentRegionEntityKey = false;
                }

                return propertyOptions;
            }
        }
    }
}
