/*
 * Describes how each pass attribute field is shown and edited. Each getter builds a new
 * EntityPropertyDescriptor that pairs a snake_case key with a property path on PassAttributes, a
 * localized title and a value type. Some descriptors also carry a validator, a format expression
 * or a purchasable-feature gate. The constructor gathers 38 of these getters into
 * DefaultPropertyDescriptors and hands that list to the inherited Initialize. StartTimeValue is
 * the only descriptor getter left out of that list. Because the getters allocate on every read,
 * the objects in the default list are not the same instances that a later getter call returns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The only stored state is DefaultPropertyDescriptors; all per-property settings live in the
    /// getters. Adding a property means writing a getter and, if it should be part of the default
    /// set, adding it to the constructor's list.
    /// </summary>
    public class PassAttributesPropertyDescriptorList : EntityPropertyDescriptorList<PassAttributes>
    {
        /// <summary>
        /// Passes the container and region context straight to the base constructor; all of this
        /// class's own setup follows in the body.
        /// </summary>
        public PassAttributesPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {

            // The list must be assigned before Initialize runs, because Initialize receives it as
            // its first argument. Entries appear in the order written here. Each entry is a new
            // object created by calling its getter at this moment, so alias-based titles such as
            // the ConsiderSize ones hold the alias text as it reads during construction.
            DefaultPropertyDescriptors = new List<EntityPropertyDescriptor>()
            {
                StartTime, AdjustStartTime, AdjustStartEarly, AdjustStartLate, PreRouteTime, PostRouteTime, PreferredRunTime, MaximumRunTime, MaximumTravelTime, ConsiderSize1,
                ConsiderSize2, ConsiderSize3, MaximumServiceStops, MaximumWaitTimePerStop, MinimumPercentOfPreferredTime, RouteMinimumPercentOfCapacity, AssignHelper,
                RecalculateBreaksAfterRouteCreation, PickupsAtEnd, LastStopIsDestination, MustMakeAllServiceWindows, WaitToMakeServiceWindows, MaximumRouteQuantitySize1,
                MaximumRouteQuantitySize2,
                MaximumRouteQuantitySize3,
                IncludeServiceTimeInServiceWindowCalculations,
                UseEquipmentTypeUsageOrdering,
                MultiDayRoutingIsEnabled,
                UseLayoverLocations,
                UseIndeterminateLocation,
                MultiDayRoutingIsPaid,
                RecalculateLayoversAfterRouteCreation,
                MultiDayMaxLayovers,
                MultiDayDepartureType,
                MultiDayDepartureTime,
                MaximumLayoverDuration,
                MinimumLayoverDuration,
                EnableCompartmentRouting
            };

            // Called last, so every descriptor is built before the base list sees it; the meaning
            // of the remaining literal arguments is set by the base class.
            Initialize(DefaultPropertyDescriptors, null, false, true);
        }

        public EntityPropertyDescriptor AdjustStartEarly
        {
            get
            {
                // FormatExpression and ValidationRule both come from the same validator. The
                // pattern used to format this TimeSpan and the rule that checks it therefore stay
                // in step if the validator changes.
                return new EntityPropertyDescriptor("adjust_start_early", "AdjustStartEarly", typeof(PassAttributes))
                {
                    Title = ProjectResources.AdjustStartEarlyTitle,
                    Type = typeof(TimeSpan),
                    FormatExpression = PassAttributes.CommonAttributesAdjustStartEarlyValidator.Expression,
                    ValidationRule = PassAttributes.CommonAttributesAdjustStartEarlyValidator
                };
            }
        }

        public EntityPropertyDescriptor AdjustStartLate
        {
            get
            {
                // Mirrors AdjustStartEarly, with the late-adjustment validator supplying both the
                // format and the rule.
                return new EntityPropertyDescriptor("adjust_start_late", "AdjustStartLate", typeof(PassAttributes))
                {
                    Title = ProjectResources.AdjustStartLateTitle,
                    Type = typeof(TimeSpan),
                    FormatExpression = PassAttributes.CommonAttributesAdjustStartLateValidator.Expression,
                    ValidationRule = PassAttributes.CommonAttributesAdjustStartLateValidator
                };
            }
        }

        public EntityPropertyDescriptor MaximumWaitTimePerStop
        {
            get
            {
                // The key and property path use the shorter MaxWaitTimePerStop spelling rather
                // than this getter's name, so lookups by string must use max_wait_time_per_stop.
                // PurchasableFeature together with PurchasableModule ties the field to the
                // MaximumWaitTime feature of the Routing module.
                return new EntityPropertyDescriptor("max_wait_time_per_stop", "MaxWaitTimePerStop", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaxWaitTimePerStopTitle,
                    Type = typeof(TimeSpan),
                    FormatExpression = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Expression,
                    ValidationRule = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator,
                    PurchasableFeature = PurchasableFeaturesEx.MaximumWaitTime,
                    PurchasableModule = PurchasableModules.Routing
                };
            }
        }

        public EntityPropertyDescriptor MaximumRunTime
        {
            get
            {
                // Unlike AdjustStartEarly, this TimeSpan descriptor sets a ValidationRule but no
                // FormatExpression. The travel, pre-route, post-route and preferred run time
                // descriptors below follow the same pattern.
                return new EntityPropertyDescriptor("maximum_run_time", "MaximumRunTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaximumRuntimeTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesMaximumRunTimeValidator
                };
            }
        }

        public EntityPropertyDescriptor MaximumTravelTime
        {
            get
            {
                return new EntityPropertyDescriptor("maximum_travel_time", "MaximumTravelTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaximumTravelTimeTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesMaximumTravelTimeValidator
                };
            }
        }

        public EntityPropertyDescriptor PostRouteTime
        {
            get
            {
                return new EntityPropertyDescriptor("post_route_time", "PostRouteTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.PostRouteTimeTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesPostRouteTimeValidator
                };
            }
        }

        public EntityPropertyDescriptor PreRouteTime
        {
            get
            {
                return new EntityPropertyDescriptor("pre_route_time", "PreRouteTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.PreRouteTimeTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesPreRouteTimeValidator
                };
            }
        }

        public EntityPropertyDescriptor PreferredRunTime
        {
            get
            {
                return new EntityPropertyDescriptor("preferred_run_time", "PreferredRunTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.PreferredRuntimeTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesPreferredRunTimeValidator
                };
            }
        }

        public EntityPropertyDescriptor MaximumServiceStops
        {
            get
            {
                // Typed as int, with its format taken from the service-stops validator's
                // expression, and gated on the ServiceStopsLimit feature of the Routing module.
                return new EntityPropertyDescriptor("max_service_stops", "MaxServiceStops", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaxServiceStopsTitle,
                    Type = typeof(int),
                    FormatExpression = PassAttributes.CommonAttributesMaxServiceStopsValidator.Expression,
                    PurchasableFeature = PurchasableFeaturesEx.ServiceStopsLimit,
                    PurchasableModule = PurchasableModules.Routing
                };
            }
        }

        public EntityPropertyDescriptor MinimumPercentOfPreferredTime
        {
            get
            {
                // Typed as IPercent and excluded from mass edit. It is gated on a purchasable
                // feature, but unlike MaximumWaitTimePerStop it names no module.
                return new EntityPropertyDescriptor("minimum_percent_of_preferred_time", "MinimumPercentOfPreferredTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.MinimumPercentOfPreferredTimeTitle,
                    Type = typeof(IPercent),
                    AllowMassEdit = false,
                    PurchasableFeature = PurchasableFeaturesEx.MinimumPercentOfPreferredRuntime
                };
            }
        }

        public EntityPropertyDescriptor RouteMinimumPercentOfCapacity
        {
            get
            {
                // The title resource is MinimumPercentOfCapacityTitle, which drops the Route
                // prefix that the key and property path carry.
                return new EntityPropertyDescriptor("route_minimum_percent_of_capacity", "RouteMinimumPercentOfCapacity", typeof(PassAttributes))
                {
                    Title = ProjectResources.MinimumPercentOfCapacityTitle,
                    Type = typeof(IPercent),
                    AllowMassEdit = false,
                    PurchasableFeature = PurchasableFeaturesEx.MinimumPercentOfCapacity
                };
            }
        }

        public ClientPropertyDescriptor StartTimeValue
        {
            get
            {
                // This is a ClientPropertyDescriptor that takes two names and two types. Its Type
                // is then set to ITimeOfDay, after the constructor has already received
                // typeof(string). It is not added to DefaultPropertyDescriptors, so anything that
                // needs it must read this getter directly.
                return new ClientPropertyDescriptor("start_value", "Start", "StartTime", typeof(PassAttributes), typeof(string))
                {
                    Type = typeof(ITimeOfDay),
                    Title = ProjectResources.StartTimeCaption,
                    FormatExpression = PassAttributes.CommonAttributesStartValidator.Expression,
                    AllowMassEdit = false,
                    ListViewDisplay = DisplayMode.Standard
                };
            }
        }

        public EntityPropertyDescriptor StartTime
        {
            get
            {
                // The default list's start-time entry is this string form, bound to
                // StartTimeString, marked not queryable and excluded from mass edit. The
                // ITimeOfDay form is StartTimeValue.
                return new EntityPropertyDescriptor("start_time_string", "StartTimeString", typeof(PassAttributes))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.StartTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false
                };
            }
        }

        public EntityPropertyDescriptor AdjustStartTime
        {
            get
            {
                // The only bool descriptor in this class that carries a ValidationRule.
                return new EntityPropertyDescriptor("adjust_start_time", "AdjustStartTime", typeof(PassAttributes))
                {
                    Title = ProjectResources.AdjustStartTimeTitle,
                    Type = typeof(bool),
                    ValidationRule = PassAttributes.CommonAttributesAdjustStartValidator
                };
            }

        }

        public EntityPropertyDescriptor AssignHelper
        {
            get
            {
                // ColumnHeaderTemplateType names IPurchasableColumnHeaderRenderer for this
                // column's header; only this descriptor and MustMakeAllServiceWindows set it.
                return new EntityPropertyDescriptor("assign_helper", "AssignHelper", typeof(PassAttributes))
                {
                    Title = ProjectResources.AssignHelperTitle,
                    Type = typeof(bool),
                    ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                    PurchasableFeature = PurchasableFeaturesEx.AssignHelper
                };
            }
        }

        public EntityPropertyDescriptor LastStopIsDestination
        {
            get
            {
                return new EntityPropertyDescriptor("last_stop_is_destination", "LastStopIsDestination", typeof(PassAttributes))
                {
                    Title = ProjectResources.LastStopIsDestinationTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor RecalculateBreaksAfterRouteCreation
        {
            get
            {
                // The title comes from MaintainBreaksWhileEditingRoutesTitle, so the label wording
                // differs from the key recalculate_breaks_after_route_creation.
                return new EntityPropertyDescriptor("recalculate_breaks_after_route_creation", "RecalculateBreaksAfterRouteCreation", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaintainBreaksWhileEditingRoutesTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor ConsiderSize1
        {
            get
            {
                // The title is built with string.Format from ConsiderSizeTitle and the business
                // unit's alias for size 1, read each time this getter runs. For example, if
                // ConsiderSizeTitle has one placeholder and the alias is Weight, Weight fills that
                // slot.
                return new EntityPropertyDescriptor("consider_size1", "ConsiderSize1", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.ConsiderSizeTitle, BusinessUnitAliasTool.Size1),
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor ConsiderSize2
        {
            get
            {
                // Same pattern as ConsiderSize1, using the size 2 alias.
                return new EntityPropertyDescriptor("consider_size2", "ConsiderSize2", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.ConsiderSizeTitle, BusinessUnitAliasTool.Size2),
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor ConsiderSize3
        {
            get
            {
                // Same pattern as ConsiderSize1, using the size 3 alias.
                return new EntityPropertyDescriptor("consider_size3", "ConsiderSize3", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.ConsiderSizeTitle, BusinessUnitAliasTool.Size3),
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor MaximumRouteQuantitySize1
        {
            get
            {
                // The path ReloadOptions.MaxRouteQuantitySize1 reaches into a nested object of
                // PassAttributes rather than a direct member. The title formats two values into
                // QuantitiesTitleFormat: the MaxRouteQuantityTitle text first and the size 1 alias
                // second.
                return new EntityPropertyDescriptor("max_route_quantity_size1", "ReloadOptions.MaxRouteQuantitySize1", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.QuantitiesTitleFormat, ProjectResources.MaxRouteQuantityTitle, BusinessUnitAliasTool.Size1),
                    Type = typeof(double),
                    AllowMassEdit = false
                };
            }
        }

        public EntityPropertyDescriptor MaximumRouteQuantitySize2
        {
            get
            {
                // Same nested ReloadOptions path and two-part title as the size 1 entry, using the
                // size 2 alias.
                return new EntityPropertyDescriptor("max_route_quantity_size2", "ReloadOptions.MaxRouteQuantitySize2", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.QuantitiesTitleFormat, ProjectResources.MaxRouteQuantityTitle, BusinessUnitAliasTool.Size2),
                    Type = typeof(double),
                    AllowMassEdit = false
                };
            }
        }

        public EntityPropertyDescriptor MaximumRouteQuantitySize3
        {
            get
            {
                // Same nested ReloadOptions path and two-part title as the size 1 entry, using the
                // size 3 alias.
                return new EntityPropertyDescriptor("max_route_quantity_size3", "ReloadOptions.MaxRouteQuantitySize3", typeof(PassAttributes))
                {
                    Title = string.Format(ProjectResources.QuantitiesTitleFormat, ProjectResources.MaxRouteQuantityTitle, BusinessUnitAliasTool.Size3),
                    Type = typeof(double),
                    AllowMassEdit = false
                };
            }
        }

        public EntityPropertyDescriptor IncludeServiceTimeInServiceWindowCalculations
        {
            get
            {
                // The key and path use time window wording while the getter says ServiceWindow;
                // string lookups must use the key as written here.
                return new EntityPropertyDescriptor("include_service_time_in_time_window_calculations", "IncludeServiceTimeInTimeWindowCalculations", typeof(PassAttributes))
                {
                    Title = ProjectResources.IncludeServiceTimeInTimeWindowCalculationsTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor MustMakeAllServiceWindows
        {
            get
            {
                // Bound to MustMakeAllTimeWindows and gated on the AllTimeWindows feature of the
                // Routing module, with the purchasable column header renderer.
                return new EntityPropertyDescriptor("must_make_all_time_windows", "MustMakeAllTimeWindows", typeof(PassAttributes))
                {
                    Title = ProjectResources.MustMakeAllTimeWindowsTitle,
                    Type = typeof(bool),
                    ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                    PurchasableFeature = PurchasableFeaturesEx.AllTimeWindows,
                    PurchasableModule = PurchasableModules.Routing
                };
            }
        }

        public EntityPropertyDescriptor PickupsAtEnd
        {
            get
            {
                return new EntityPropertyDescriptor("pickups_at_end", "PickupsAtEnd", typeof(PassAttributes))
                {
                    Title = ProjectResources.PickupsAtEndTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor UseEquipmentTypeUsageOrdering
        {
            get
            {
                return new EntityPropertyDescriptor("use_equipment_type_usage_ordering", "UseEquipmentTypeUsageOrdering", typeof(PassAttributes))
                {
                    Title = ProjectResources.UseEquipmentTypeUsageOrderingTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor WaitToMakeServiceWindows
        {
            get
            {
                // Gated on the Routing module like MustMakeAllServiceWindows, but it sets no
                // custom column header type.
                return new EntityPropertyDescriptor("wait_to_make_time_windows", "WaitToMakeTimeWindows", typeof(PassAttributes))
                {
                    Title = ProjectResources.WaitToMakeTimeWindowsTitle,
                    Type = typeof(bool),
                    PurchasableFeature = PurchasableFeaturesEx.WaitToMakeServiceWindows,
                    PurchasableModule = PurchasableModules.Routing
                };
            }
        }

        public EntityPropertyDescriptor MultiDayRoutingIsPaid
        {
            get
            {
                // One of ten descriptors whose paths run through MultiDayRoutingOptions, a nested
                // object on PassAttributes. EnableCompartmentRouting, placed among them, is a
                // direct member instead.
                return new EntityPropertyDescriptor("multi_day_is_paid", "MultiDayRoutingOptions.MultiDayIsPaid", typeof(PassAttributes))
                {
                    Title = ProjectResources.MultiDayIsPaidTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor MultiDayRoutingIsEnabled
        {
            get
            {
                return new EntityPropertyDescriptor("multi_day_routing_is_enabled", "MultiDayRoutingOptions.MultiDayRoutingIsEnabled", typeof(PassAttributes))
                {
                    Title = ProjectResources.MultiDayRoutingIsEnabledTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor UseLayoverLocations
        {
            get
            {
                return new EntityPropertyDescriptor("use_layover_locations", "MultiDayRoutingOptions.UseLayoverLocations", typeof(PassAttributes))
                {
                    Title = ProjectResources.UseLayoverLocationsTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor UseIndeterminateLocation
        {
            get
            {
                return new EntityPropertyDescriptor("use_indeterminate_location", "MultiDayRoutingOptions.UseIndeterminateLocation", typeof(PassAttributes))
                {
                    Title = ProjectResources.UseIndeterminateLocationTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor RecalculateLayoversAfterRouteCreation
        {
            get
            {
                return new EntityPropertyDescriptor("recalculate_layovers_after_route_creation", "MultiDayRoutingOptions.RecalculateLayoversAfterRouteCreation", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaintainLayoversWhileEditingRoutesTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor MultiDayMaxLayovers
        {
            get
            {
                // Typed as int, with format and rule both taken from the same max-layovers
                // validator.
                return new EntityPropertyDescriptor("multi_day_max_layovers", "MultiDayRoutingOptions.MultiDayMaxLayovers", typeof(PassAttributes))
                {
                    Title = ProjectResources.MultiDayMaxLayoversTitle,
                    Type = typeof(int),
                    FormatExpression = PassAttributes.CommonAttributesMultiDayRoutingOptionsMultiDayMaxLayoversValidator.Expression,
                    ValidationRule = PassAttributes.CommonAttributesMultiDayRoutingOptionsMultiDayMaxLayoversValidator
                };
            }
        }

        public EntityPropertyDescriptor MultiDayDepartureType
        {
            get
            {
                // Bound to LocalizedDepartureTimeType rather than a raw field and typed as the
                // LayoverDepartureType enum. It is excluded from mass edit, column filtering and
                // queries.
                return new EntityPropertyDescriptor("localized_departure_time_type",
                    "MultiDayRoutingOptions.LocalizedDepartureTimeType", typeof(PassAttributes))
                {
                    Title = ProjectResources.MultiDayDepartureTypeTitle,
                    Type = typeof(LayoverDepartureType),
                    AllowMassEdit = false,
                    AllowColumnFilter = false,
                    IsQueryable = false
                };
            }
        }

        public EntityPropertyDescriptor MultiDayDepartureTime
        {

            get
            {
                // Reuses the start-time validator's expression as its format, as StartTimeValue
                // does, and binds to LocalizedTimeOrDuration as a string. It is the only
                // descriptor here that also turns sorting off, alongside mass edit, filtering and
                // queries.
                return new EntityPropertyDescriptor("multi_day_departure_time",
                    "MultiDayRoutingOptions.LocalizedTimeOrDuration", typeof(PassAttributes))
                {
                    Title = ProjectResources.MultiDayDepartureTimeTitle,
                    FormatExpression = PassAttributes.CommonAttributesStartValidator.Expression,
                    Type = typeof(string),
                    AllowMassEdit = false,
                    AllowSorting = false,
                    AllowColumnFilter = false,
                    IsQueryable = false
                };
            }
        }

        public EntityPropertyDescriptor MaximumLayoverDuration
        {
            get
            {
                // Has its own validator and blocks mass edit, the same settings
                // MinimumLayoverDuration uses.
                return new EntityPropertyDescriptor("maximum_layover_duration", "MultiDayRoutingOptions.MaximumLayoverDuration", typeof(PassAttributes))
                {
                    Title = ProjectResources.MaxLayoverDurationTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesMaximumLayoverDurationValidator,
                    AllowMassEdit = false
                };
            }
        }

        public EntityPropertyDescriptor EnableCompartmentRouting
        {
            get
            {
                // A direct PassAttributes member, even though it sits between the two
                // layover-duration getters.
                return new EntityPropertyDescriptor("enable_compartment_routing", "EnableCompartmentRouting", typeof(PassAttributes))
                {
                    Title = ProjectResources.EnableCompartmentRoutingTitle,
                    Type = typeof(bool)
                };
            }
        }

        public EntityPropertyDescriptor MinimumLayoverDuration
        {
            get
            {
                return new EntityPropertyDescriptor("minimum_layover_duration", "MultiDayRoutingOptions.MinimumLayoverDuration", typeof(PassAttributes))
                {
                    Title = ProjectResources.MinLayoverDurationTitle,
                    Type = typeof(TimeSpan),
                    ValidationRule = PassAttributes.CommonAttributesMinimumLayoverDurationValidator,
                    AllowMassEdit = false
                };
            }
        }

        /// <summary>
        /// Assigned once, in the constructor. The private setter stops outside code from replacing
        /// the list, but any caller holding the List can still add or remove entries.
        /// </summary>
        public List<EntityPropertyDescriptor> DefaultPropertyDescriptors { get; private set; }

        public PassAttributesPropertyOptions PassAttributesSavePropertyOptions
        {
            get
            {
                // A new options object is built on every read and has EnableAllProperties called
                // with null before it is returned. Changes a caller makes to one instance do not
                // carry over to the next read.
                var options = new PassAttributesPropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }
    }
}
