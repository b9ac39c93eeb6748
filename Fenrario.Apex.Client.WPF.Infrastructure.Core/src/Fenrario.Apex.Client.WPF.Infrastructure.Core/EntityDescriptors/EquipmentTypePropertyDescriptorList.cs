/*
 * Declares the grid and field descriptors for equipment type records and hands them, with a save
 * options object, to the base list's Initialize. Each descriptor is an instance field set by a
 * field initializer, so every list instance gets its own set. C# runs these initializers before
 * the base constructor, and the constructor body then gathers them into one list. Plain scalar
 * properties use EntityPropertyDescriptor with a single model path. Measured quantities use
 * ClientPropertyDescriptor with a path to the inner Value plus a path to the measurement object.
 * Most format expressions and rules come from static validators exposed by EquipmentType.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Length = Fenrario.Base.Measurement.Length;
using Speed = Fenrario.Base.Measurement.Speed;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Only the list built in the constructor is passed to Initialize, so a new descriptor field
    /// here has no effect on that call until it is also added to that list; the fields are
    /// protected, so derived lists can reach them.
    /// </summary>
    public class EquipmentTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<EquipmentType>
    {
        #region Read-only fields
        /// <summary>
        /// The identifier and description descriptors come from the generic base's static factories
        /// instead of being built by hand like the rest.
        /// </summary>
        protected readonly EntityPropertyDescriptor _identifier = EntityPropertyDescriptorList<EquipmentType>.CreateIdentifierPropertyDescriptor();
        protected readonly EntityPropertyDescriptor _description = EntityPropertyDescriptorList<EquipmentType>.CreateDescriptionPropertyDescriptor();
        #region General Group
        /// <summary>
        /// Fixed cost binds straight to a double property; its FormatExpression is taken from the
        /// expression of EquipmentType.FixedCostValidator, and no ValidationRule is set.
        /// </summary>
        protected readonly EntityPropertyDescriptor _fixedCost = new EntityPropertyDescriptor("fixed_cost", "FixedCost", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.FixedCostTitle,
            Type = typeof(double),
            FormatExpression = EquipmentType.FixedCostValidator.Expression
        };
        /// <summary>
        /// The second argument points at the numeric VariableCost.Value and the third at the
        /// VariableCost object itself, while Type names the measurement class DistanceCost rather
        /// than double; unlike the plain cost fields, no AllowGrouping is set.
        /// </summary>
        protected readonly ClientPropertyDescriptor _variableCost = new ClientPropertyDescriptor("variable_cost", "VariableCost.Value", "VariableCost", typeof(EquipmentType))
        {
            Title = ProjectResources.VariableCostTitle,
            Type = typeof(DistanceCost),
            FormatExpression = EquipmentType.VariableCostValueValidator.Expression
        };
        /// <summary>
        /// Hourly cost is bound to a plain double path, yet its format comes from
        /// HourlyCostValueValidator, which EquipmentType names for a value.
        /// </summary>
        protected readonly EntityPropertyDescriptor _hourlyCost = new EntityPropertyDescriptor("hourly_cost", "HourlyCost", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.HourlyCostTitle,
            Type = typeof(double),
            FormatExpression = EquipmentType.HourlyCostValueValidator.Expression
        };
        protected readonly ClientPropertyDescriptor _weight = new ClientPropertyDescriptor("weight", "Weight.Value", "Weight", typeof(EquipmentType))
        {
            Title = ProjectResources.WeightTitle,
            Type = typeof(Weight),
            FormatExpression = EquipmentType.WeightValueValidator.Expression
        };
        /// <summary>
        /// Height, length and width use the same two-path pattern as weight, with Type set to the
        /// Length alias declared at the top of the file for Fenrario.Base.Measurement.Length.
        /// </summary>
        protected readonly ClientPropertyDescriptor _height = new ClientPropertyDescriptor("height", "Height.Value", "Height", typeof(EquipmentType))
        {
            Title = ProjectResources.HeightTitle,
            Type = typeof(Length),
            FormatExpression = EquipmentType.HeightValueValidator.Expression
        };
        protected readonly ClientPropertyDescriptor _length = new ClientPropertyDescriptor("length", "Length.Value", "Length", typeof(EquipmentType))
        {
            Title = ProjectResources.LengthTitle,
            Type = typeof(Length),
            FormatExpression = EquipmentType.LengthValueValidator.Expression
        };
        protected readonly ClientPropertyDescriptor _width = new ClientPropertyDescriptor("width", "Width.Value", "Width", typeof(EquipmentType))
        {
            Title = ProjectResources.WidthTitle,
            Type = typeof(Length),
            FormatExpression = EquipmentType.WidthValueValidator.Expression
        };
        /// <summary>
        /// Carbon factor is declared in the General group, but the constructor list places it
        /// between the restriction flags.
        /// </summary>
        protected readonly EntityPropertyDescriptor _carbonFactor = new EntityPropertyDescriptor("carbon_factor", "CarbonFactor", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.CarbonFactorTitle,
            Type = typeof(double),
            FormatExpression = EquipmentType.CarbonFactorValidator.Expression
        };
        /// <summary>
        /// Capacity titles come from BusinessUnitAliasTool rather than ProjectResources and are
        /// assigned once when the field initializer runs; the nested Capacity.Size1 path still uses
        /// a plain EntityPropertyDescriptor.
        /// </summary>
        protected readonly EntityPropertyDescriptor _capacitySize1 = new EntityPropertyDescriptor("capacity_size_1", "Capacity.Size1", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = BusinessUnitAliasTool.Size1,
            Type = typeof(double),
            FormatExpression = EquipmentType.CapacitySize1Validator.Expression
        };
        protected readonly EntityPropertyDescriptor _capacitySize2 = new EntityPropertyDescriptor("capacity_size_2", "Capacity.Size2", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = BusinessUnitAliasTool.Size2,
            Type = typeof(double),
            FormatExpression = EquipmentType.CapacitySize2Validator.Expression
        };
        protected readonly EntityPropertyDescriptor _capacitySize3 = new EntityPropertyDescriptor("capacity_size_3", "Capacity.Size3", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = BusinessUnitAliasTool.Size3,
            Type = typeof(double),
            FormatExpression = EquipmentType.CapacitySize3Validator.Expression
        };
        #endregion
        #region Restrictions Group
        protected readonly EntityPropertyDescriptor _restrictedCommercialRoads = new EntityPropertyDescriptor(
            "restricted_commercial_roads", "RestrictedCommercialRoads", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.CommercialRoadsRestrictedTitle,
            Type = typeof(bool)
        };
        /// <summary>
        /// Height-and-weight restriction is tied to a purchasable feature, but unlike time of day
        /// below it sets no ColumnHeaderTemplateType.
        /// </summary>
        protected readonly EntityPropertyDescriptor _restrictedHeightWeight = new EntityPropertyDescriptor("restricted_height_weight", "RestrictedHeightWeight", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.HeightWeightRestrictedTitle,
            Type = typeof(bool),
            PurchasableFeature = PurchasableFeaturesEx.Equipments_HeightAndWeightRestrictions
        };
        /// <summary>
        /// Time of day pairs its purchasable feature with the purchasable column header renderer
        /// interface as its header template type.
        /// </summary>
        protected readonly EntityPropertyDescriptor _restrictedTimeOfDay = new EntityPropertyDescriptor("restricted_time_of_day", "RestrictedTimeOfDay", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.TimeOfDayRestrictedTitle,
            Type = typeof(bool),
            ColumnHeaderTemplateType = typeof(Interfaces.IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.Territories_Equipments_TimeofDay
        };
        #endregion
        #region Miscellaneous Group
        /// <summary>
        /// Travel time percent sets neither a format expression nor a validation rule.
        /// </summary>
        protected readonly EntityPropertyDescriptor _adjustTravelTimePercent = new EntityPropertyDescriptor(
            "adjust_travel_time_percent", "AdjustTravelTimePercent", typeof(EquipmentType))
        {
            Type = typeof(double),
            Title = ProjectResources.AdjustTravelTimePercentageTitle
        };
        /// <summary>
        /// Per-stop time is a TimeSpan with a validation rule but no format expression.
        /// </summary>
        protected readonly EntityPropertyDescriptor _adjustTravelTimePerStop = new EntityPropertyDescriptor("adjust_travel_time_per_stop", "AdjustTravelTimePerStop", typeof(EquipmentType))
        {
            Type = typeof(TimeSpan),
            Title = ProjectResources.AdjustTravelTimePerStopTitle,
            ValidationRule = EquipmentType.AdjustTravelTimePerStopValidator
        };
        /// <summary>
        /// One validator supplies both FormatExpression and ValidationRule, applied to the
        /// distance's Value path.
        /// </summary>
        protected readonly ClientPropertyDescriptor _adjustTravelTimePerStopDistance = new ClientPropertyDescriptor("adjust_travel_time_per_stop_distance", "AdjustTravelTimePerStopDistance.Value", "AdjustTravelTimePerStopDistance", typeof(EquipmentType))
        {
            Type = typeof(Distance),
            Title = ProjectResources.AdjustTravelTimePerStopDistanceTitle,
            FormatExpression = EquipmentType.AdjustTravelTimePerStopDistanceValueValidator.Expression,
            ValidationRule = EquipmentType.AdjustTravelTimePerStopDistanceValueValidator
        };
        /// <summary>
        /// AllowMassEdit is the result of UserPermissions.Current.HasPermission when this field
        /// initializer runs, so it is fixed per list instance: a permission change after
        /// construction does not update an existing list, and without EquipmentTypeModify it stays
        /// false.
        /// </summary>
        protected readonly EntityPropertyDescriptor _adjustServiceTimePercent = new EntityPropertyDescriptor("adjust_service_time_percent", "AdjustServiceTimePercent", typeof(EquipmentType))
        {
            Type = typeof(double),
            Title = ProjectResources.AdjustServiceTimePercentageTitle,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.EquipmentTypeModify)
        };
        /// <summary>
        /// Bound to IdlingFuelUsagePerHour.Value with the LiquidVolume measurement type; its
        /// validator serves as both format expression and validation rule.
        /// </summary>
        protected readonly ClientPropertyDescriptor _idlingFuelUsagePerHourTitle = new ClientPropertyDescriptor("idling_fuel_usage_per_hour_title", "IdlingFuelUsagePerHour.Value", "IdlingFuelUsagePerHour", typeof(EquipmentType))
        {
            Type = typeof(LiquidVolume),
            Title = ProjectResources.IdlingFuelUsagePerHourTitle,
            FormatExpression = EquipmentType.IdlingFuelUsagePerHourValidator.Expression,
            ValidationRule = EquipmentType.IdlingFuelUsagePerHourValidator
        };
        /// <summary>
        /// The LocalizedPropertyDescriptor constructor is given typeof(String) and an extra string
        /// argument, while Type is then set to EquipmentClassification.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _classification = new LocalizedPropertyDescriptor(
            "localized_equipment_classification", "Classification", typeof(EquipmentType), typeof(String), "")
        {
            Title = ProjectResources.EquipmentClassificationTitle,
            Type = typeof(EquipmentClassification)
        };
        #endregion
        /// <summary>
        /// Power unit sits outside the named regions but is declared like the other grouped boolean
        /// flags.
        /// </summary>
        protected readonly EntityPropertyDescriptor _powerUnit = new EntityPropertyDescriptor(
            "power_unit", "PowerUnit", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.PowerUnitTitle,
            Type = typeof(bool)
        };
        #region Alternative Delivery Vehicles
        /// <summary>
        /// Every alternative delivery vehicle descriptor binds to a path under
        /// AlternativeDeliveryVehicle and sets AllowMassEdit to false.
        /// </summary>
        protected readonly EntityPropertyDescriptor _alternativeDeliveryVehicleEnabled = new EntityPropertyDescriptor(
            "alternative_delivery_vehicle_is_enabled", "AlternativeDeliveryVehicle.IsEnabled", typeof(EquipmentType))
        {
            Type = typeof(bool),
            Title = ProjectResources.AlternativeDeliveryVehicleTitle,
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _ignoreOneWays = new EntityPropertyDescriptor(
            "alternative_delivery_vehicle_ignore_oneways", "AlternativeDeliveryVehicle.IgnoreOneWays", typeof(EquipmentType))
        {
            Type = typeof(bool),
            Title = ProjectResources.IgnoreOneWaysTitle,
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _prohibitInterstatesAndHighways = new EntityPropertyDescriptor(
            "alternative_delivery_vehicle_prohibit_interstates_and_highway_travel", "AlternativeDeliveryVehicle.ProhibitInterstateAndHighwayTravel", typeof(EquipmentType))
        {
            Type = typeof(bool),
            Title = ProjectResources.ProhibitInterstateAndHighwayTravelTitle,
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _allowWalkwaysAndFerries = new EntityPropertyDescriptor(
            "alternative_delivery_vehicle_allow_walkways_and_ferries_travel",
            "AlternativeDeliveryVehicle.AllowWalkwaysAndFerriesTravel", typeof(EquipmentType))
        {
            Type = typeof(bool),
            Title = ProjectResources.AllowWalkwaysAndFerriesTravelTitle,
            AllowMassEdit = false
        };
        /// <summary>
        /// Fixed speed follows the two-path pattern one level deeper, under
        /// AlternativeDeliveryVehicle.FixedSpeed; Type is the Speed alias, and the validator named
        /// for miles per hour supplies both format and rule.
        /// </summary>
        protected readonly ClientPropertyDescriptor _fixedTravelSpeed = new ClientPropertyDescriptor("alternative_delivery_vehicle_fixed_speed", "AlternativeDeliveryVehicle.FixedSpeed.Value", "AlternativeDeliveryVehicle.FixedSpeed", typeof(EquipmentType))
        {
            Type = typeof(Speed),
            Title = ProjectResources.FixedSpeedTitle,
            FormatExpression = EquipmentType.AlternativeDeliveryVehicleFixedSpeedMilesPerHourValueValidator.Expression,
            ValidationRule = EquipmentType.AlternativeDeliveryVehicleFixedSpeedMilesPerHourValueValidator,
            AllowMassEdit = false
        };
        #endregion
        #region Heavy Vehicle Restrictions
        /// <summary>
        /// Axle count is typed as a nullable int, and its validator gives both the format
        /// expression and the validation rule.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberOfAxles = new EntityPropertyDescriptor("number_of_axles", "NumberOfAxles", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.NumberOfAxlesTitle,
            Type = typeof(int?),
            FormatExpression = EquipmentType.NumberOfAxlesValidator.Expression,
            ValidationRule = EquipmentType.NumberOfAxlesValidator
        };
        protected readonly EntityPropertyDescriptor _exemptFromToll = new EntityPropertyDescriptor(
            "exempt_from_tolls", "ExemptFromTolls", typeof(EquipmentType))
        {
            AllowGrouping = true,
            Title = ProjectResources.ExemptFromTollTitle,
            Type = typeof(bool)
        };
        #endregion
        #endregion
        #region Constructor
        /// <summary>
        /// When the base constructor runs with the container and region context, the descriptor
        /// fields already exist, because C# instance field initializers run before the base
        /// constructor call.
        /// </summary>
        public EquipmentTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // All 30 descriptor fields appear exactly once, but not in declaration order: the
            // capacity sizes follow hourly cost, carbon factor sits between the restriction flags,
            // and the alternative vehicle entries run enabled, fixed speed, walkways, one-ways,
            // interstates.
            List<EntityPropertyDescriptor> propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _identifier,
                _description,
                _fixedCost,
                _variableCost,
                _hourlyCost,
                _capacitySize1,
                _capacitySize2,
                _capacitySize3,
                _weight,
                _height,
                _length,
                _width,
                _restrictedHeightWeight,
                _restrictedCommercialRoads,
                _carbonFactor,
                _restrictedTimeOfDay,
                _adjustTravelTimePercent,
                _adjustTravelTimePerStop,
                _adjustTravelTimePerStopDistance,
                _adjustServiceTimePercent,
                _idlingFuelUsagePerHourTitle,
                _classification,
                _powerUnit,
                _alternativeDeliveryVehicleEnabled,
                _fixedTravelSpeed,
                _allowWalkwaysAndFerries,
                _ignoreOneWays,
                _prohibitInterstatesAndHighways,
                _numberOfAxles,
                _exemptFromToll
            };
            // EnableAllProperties is called first and BrimetoVehicleGroupId is then set to false,
            // so that flag is the one this constructor turns off explicitly; no separate retrieve
            // options are built here.
            EquipmentTypePropertyOptions savePropertyOptions = new EquipmentTypePropertyOptions();
            savePropertyOptions.EnableAllProperties();
            savePropertyOptions.BrimetoVehicleGroupId = false;
            // Initialize runs last, once both the descriptor list and the save options are fully
            // built.
            Initialize(propertyDescriptors, savePropertyOptions);
        }
        #endregion
    }
}
