/*
 * Describes the editable settings of a BusinessUnit: a fixed list of descriptors for defaults,
 * measurement units, size and category aliases, unit choices and flags, adjusted per user before
 * it reaches the base list. The constructor first adds or removes descriptors according to
 * UserPermissions. It then asks AddAllPropertyDescriptor to add a generic descriptor for each bool
 * option that is switched on but has no explicit descriptor yet. Finally it passes the list and a
 * freshly built options object to Initialize. The options are computed from permissions and the
 * admin session, so what appears depends on who is signed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using LengthUnit = Fenrario.Base.Measurement.LengthUnit;
using SpeedUnit = Fenrario.Base.Measurement.SpeedUnit;
using TemperatureUnit = Fenrario.Base.Measurement.TemperatureUnit;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// PropertyDescriptorList for the BusinessUnit object
    /// </summary>
    public class BusinessUnitPropertyDescriptorList : EntityPropertyDescriptorList<BusinessUnit>
    {
        /// <summary>
        /// Kept only for resolving the logger when AddAllPropertyDescriptor fails.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// An instance field, so each list gets its own copy and the constructor's Add and
        /// RemoveAll calls never reach another instance. Field initializers run before the base
        /// constructor, so this list is complete before base(container, regionContext) executes.
        /// The ClientPropertyDescriptor entries take an extra path such as "Defaults.CultureName".
        /// Three entries set PurchasableFeature to AdvancedLineItems. The line item type and the
        /// four unit-of-measure defaults set AllowMassEdit to false.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor(),
                new ClientPropertyDescriptor("default_country", "DefaultCountry", "Defaults.CountryISO3Abbr", typeof(BusinessUnit), null)
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.CountryTitle),
                    Type = typeof(Country)
                },
                new ClientPropertyDescriptor("localized_default_culture", "LocalizedDefaultCulture", "Defaults.CultureName", typeof(BusinessUnit), null)
                {
                    Title = ProjectResources.DefaultCultureTitle,
                    Type = typeof(System.Globalization.CultureInfo)
                },
                new EntityPropertyDescriptor("display_international_time_zones", "DisplayInternationalTimeZones", typeof(BusinessUnit))
                {
                    Title = ProjectResources.DisplayInternationalTimeZonesTitle,
                    Type = typeof(Boolean),
                },
                new EntityPropertyDescriptor("use_line_items", "UseLineItems", typeof(BusinessUnit))
                {
                    Title = ProjectResources.UseLineItemsTitle,
                    Type = typeof(Boolean),
                    PurchasableFeature = PurchasableFeaturesEx.AdvancedLineItems
                },
                new EntityPropertyDescriptor("allow_related_entity_identifier_syncing", "AllowRelatedEntityIdentifierSyncing", typeof(BusinessUnit))
                {
                    Title = ProjectResources.AllowRelatedEntityIdentifierSyncingTitle,
                    Type = typeof(Boolean),
                },
                new ClientPropertyDescriptor("localized_default_line_item_type", "LocalizedDefaultLineItemType", "Defaults.LineItemType", typeof(BusinessUnit), typeof(String))
                {
                    Type = typeof(LineItemType),
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.LineItemTypeTitle),
                    AllowMassEdit = false,
                    PurchasableFeature = PurchasableFeaturesEx.AdvancedLineItems
                },
                new EntityPropertyDescriptor("ignore_sku_service_time_bulk_service", "IgnoreSkuServiceTimeForBulkService", typeof(BusinessUnit))
                {
                    Title = ProjectResources.IgnoreSkuServiceTimeForBulkServiceTitle,
                    Type = typeof(Boolean),
                    PurchasableFeature = PurchasableFeaturesEx.AdvancedLineItems
                },
                new ClientPropertyDescriptor("default_distance_unit", "DefaultDistanceUnit", "MeasurementOptions.DistanceUnit", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.DistanceUnitTitle),
                    Type = typeof(DistanceUnit)
                },
                new ClientPropertyDescriptor("default_length_unit", "DefaultLengthUnit", "MeasurementOptions.LengthUnit", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.LengthUnitTitle),
                    Type = typeof(LengthUnit)
                },
                new ClientPropertyDescriptor("default_speed_unit", "DefaultSpeedUnit", "MeasurementOptions.SpeedUnit", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.SpeedUnitTitle),
                    Type = typeof(SpeedUnit),

                },
                new ClientPropertyDescriptor("default_weight_unit", "DefaultWeightUnit", "MeasurementOptions.WeightUnit", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.WeightUnitTitle),
                    Type = typeof(WeightUnit),
                },
                new ClientPropertyDescriptor("default_temperature_unit", "DefaultTemperatureUnit", "MeasurementOptions.TemperatureUnit", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.TemperatureUnitCaption),
                    Type = typeof(TemperatureUnit)
                },
                new EntityPropertyDescriptor("size1_alias", "Size1Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.QuantitiesSize1AliasTitle),
                    Type = typeof(String)
                },
                new EntityPropertyDescriptor("size2_alias", "Size2Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.QuantitiesSize2AliasTitle),
                    Type = typeof(String)
                },
                new EntityPropertyDescriptor("size3_alias", "Size3Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.QuantitiesSize3AliasTitle),
                    Type = typeof(String)
                },
                new ClientPropertyDescriptor("aliased_default_unit_of_cost", "AliasedDefaultCostUnit", "UnitOfCost", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.UnitOfCostTitle),
                    Type = typeof(Quantities.Field),
                    AllowMassEdit = false,
                },
                new ClientPropertyDescriptor("aliased_default_unit_of_service", "AliasedDefaultServiceUnit", "UnitOfService", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.UnitOfServiceTitle),
                    Type = typeof(Quantities.Field),
                    AllowMassEdit = false,
                },
                new ClientPropertyDescriptor("aliased_default_unit_of_bulk_servce", "AliasedDefaultBulkServiceUnit", "UnitOfBulkService", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.UnitOfBulkServiceTitle),
                    Type = typeof(Quantities.Field),
                    AllowMassEdit = false,
                },
                new ClientPropertyDescriptor("aliased_default_unit_of_worker_actuals", "AliasedDefaultWorkerActualsUnit", "UnitOfWorkerActuals", typeof(BusinessUnit), typeof(String))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.UnitOfWorkerActualsTitle),
                    Type = typeof(Quantities.Field),
                    AllowMassEdit = false,
                },
                new EntityPropertyDescriptor("category1_alias", "Category1Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.Category1AliasTitle),
                    Type = typeof(String),
                    ListViewDisplay = Common.Core.EntityDescriptors.DisplayMode.Show
                },
                new EntityPropertyDescriptor("category2_alias", "Category2Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.Category2AliasTitle),
                    Type = typeof(String),
                    ListViewDisplay = Common.Core.EntityDescriptors.DisplayMode.Show
                },
                new EntityPropertyDescriptor("category3_alias", "Category3Alias", typeof(BusinessUnit))
                {
                    Title = String.Format(ProjectResources.DefaultsTitleFormatString, ProjectResources.Category3AliasTitle),
                    Type = typeof(String),
                    ListViewDisplay = Common.Core.EntityDescriptors.DisplayMode.Show
                },
                new EntityPropertyDescriptor("algo_performance_stop_limit", "AlgoPerformanceStopLimit", typeof(BusinessUnit))
                {
                    Title = ProjectResources.AlgoPerformanceStopLimitTitle,
                    Type = typeof(Int32)
                }

             }; // property descriptors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">IUnityContainer object</param>
        /// <param name="regionContext">A SingleRegionContext to use when populating the PropertyDescriptors</param>
        public BusinessUnitPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Must be assigned before AddAllPropertyDescriptor runs, because its catch block
            // resolves the logger through this field.
            _container = container;

            // The optimal route metrics flag is offered only when the user has both permissions;
            // it is appended after the fixed descriptors.
            if (UserPermissions.HasOptimalRouteMetrics && UserPermissions.HasInsight)
            {
                _propertyDescriptors.Add(new EntityPropertyDescriptor("calculate_optimal_route_metrics", "CalculateOptimalRouteMetrics", typeof(BusinessUnit))
                {
                    Title = ProjectResources.CalculateOptimalRouteMetrics,
                    Type = typeof(Boolean)
                });
            }

            // Removes the syncing descriptor by its Name when the permission is missing. The
            // options getter sets AllowRelatedEntityIdentifierSyncing to the same permission, so
            // in that case the bool is false and AddAllPropertyDescriptor will not add it back as
            // a generic descriptor. With the permission, the explicit descriptor stays and its
            // name keeps a generic duplicate out.
            if (!UserPermissions.HasSyncRelatedEntitiesById)
                _propertyDescriptors.RemoveAll(pd => pd.Name == "AllowRelatedEntityIdentifierSyncing");

            // Runs after the permission-based Add and RemoveAll so that the exclusion check sees
            // the final explicit list; anything added here sits after all explicit descriptors.
            // The getter is read again at the next step, producing a second, separate options
            // object.
            _propertyDescriptors.AddRange(AddAllPropertyDescriptor(_savePropertyOptions, _propertyDescriptors));

            // Receives the explicit descriptors plus the generic ones, and a new options object
            // computed from the same permissions as the one used above.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Rebuilt on every read, including a ServiceLocator lookup of the AdminUserSession, so the
        /// constructor's two reads produce two independent objects.
        /// </summary>
        private BusinessUnitPropertyOptions _savePropertyOptions
        {
            get
            {
                BusinessUnitPropertyOptions savePropertyOptions = new BusinessUnitPropertyOptions();
                // Everything starts enabled; the lines below only switch options off or tie them
                // to a permission, so any option not named here stays on.
                savePropertyOptions.EnableAllProperties();

                if (!UserPermissions.HasActiveAlert)
                    savePropertyOptions.ActiveAlert = false;

                // Set availability of properties based on user's permissions
                savePropertyOptions.AllowRelatedEntityIdentifierSyncing = UserPermissions.HasSyncRelatedEntitiesById;

                // AlgoPerformanceStopLimit is enabled only while the resolved admin session
                // reports IsValid; otherwise it is off, though its explicit descriptor stays in
                // the list.
                bool isAdminRights = ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid;
                savePropertyOptions.AlgoPerformanceStopLimit = isAdminRights;

                // Without the external data feed permission DataFeedSettings is switched off; with
                // it, the value set by EnableAllProperties is kept.
                if (UserPermissions.HasExternalDataFeed == false)
                    savePropertyOptions.DataFeedSettings = false;
                
                return savePropertyOptions;
            }
        }

        //Include all properties that are boolean properties and are available but not implemented explicitly in the above PropertyDescriptors
        private List<EntityPropertyDescriptor> AddAllPropertyDescriptor(BusinessUnitPropertyOptions propertyOptions, List<EntityPropertyDescriptor> excludeDescriptors)
        {
            // Reflects over the public properties of the options object's runtime type and keeps
            // the bool ones. For each whose value is true and whose name matches no descriptor
            // Name in excludeDescriptors, it adds a descriptor from CreateGenericDescriptor. For
            // example, if ActiveAlert is declared as bool, a user with the ActiveAlert permission
            // leaves it true, so a generic descriptor is returned unless one named "ActiveAlert"
            // already exists; without the permission it is false and nothing is added.
            // propertyName tracks the property being read so the log message can name it.
            string propertyName = string.Empty;
            var descriptors = new List<EntityPropertyDescriptor>();
            try
            {
                // Only properties declared exactly as bool pass, so a bool? property is skipped.
                // The query is lazy and is evaluated inside the try when the loop starts.
                var propertyInfos = propertyOptions.GetType().GetProperties().Where(x => x.PropertyType == typeof(bool));

                foreach (var propertyInfo in propertyInfos)
                {
                    propertyName = propertyInfo.Name;
                    // The value is unboxed with a cast, so a null or non-bool result throws and
                    // ends the loop in the catch below. Exists checks only the explicit
                    // descriptors passed in, not those added earlier in this loop.
                    if ((bool)ObjectExtensions.GetPropertyValue(propertyOptions, propertyInfo.Name)
                        && !excludeDescriptors.Exists(x => x.Name == propertyInfo.Name))
                    {
                        descriptors.Add(CreateGenericDescriptor(propertyInfo.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop but is not rethrown: the descriptors collected before
                // it are still returned, and the error is logged with the name of the property
                // being processed.
                var logger = _container.Resolve<ICustomLogger>();
                logger.LogError("Property Descriptor name: " + propertyName + ". Message: " + ex.Message, false);
            }
            return descriptors;
        }

    }
}
