/*
 * Holds one recorded occurrence of a rule-based resource exception at a coordinate, with optional
 * keys to the route, order, stop, line item, worker, equipment and mobile device involved, and
 * turns it into display text on demand. Description calls CreateDescription, which resolves the
 * rule from RuleEntityKey and walks an ordered chain of type tests that pair the rule's special
 * function with SpecialDescriptor. The first match formats its localized resource string; if none
 * matches, the rule's description or identifier is used. ToString and MapDescription add route and
 * local-time context when Route is set. The class also builds a depot-scoped server filter and
 * exposes static type metadata and a timestamp validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using Fenrario.Base.SystemExtensions;
using TimeSpanExtensions = Fenrario.Base.Temporal.TimeSpanExtensions;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents a particular geographcial instance of a resource exception (e.g. a driver exceeded the
    /// local speed tolerance (rule) at a particular coordinate (this instance representation). This entity
    /// will have a 1..* relationship with the UnresolvedResourceException entity if the exception is not acknowledged
    /// by the user or the cause for the exception is not found to be questionable by the user.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResourceException", Namespace="http://datacontracts.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ResourceException : RegionBasedAggregateRootEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity,IMappable {
        
        /// <summary>
        /// Backing fields for the data-contract properties below. OptionalField lets older
        /// serialized payloads that lack a member still deserialize, leaving that field at its
        /// default (null for the nullable keys, false or zero for value types).
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate CoordinateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAcknowledgedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LineItemEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MobileDeviceEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> OrderEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionTextField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> PrimaryWorkerEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName PrimaryWorkerNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteEntityKeyField;
        
        /// <summary>
        /// Unlike the other entity keys this one is not nullable, so an unset rule key reads as 0.
        /// The Rule property resolves the rule through this key on every read.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RuleEntityKeyField;
        
        /// <summary>
        /// The concrete descriptor subtype, together with the rule's special function type, selects
        /// which branch of CreateDescription builds the text.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceExceptionSpecialDescriptor SpecialDescriptorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> StopEntityKeyField;
        
        /// <summary>
        /// Read by ToString for the route line, by DisplayTimestamp, and as the start point for the
        /// elapsed time in the restricted equipment hours message.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;

        /// <summary>
        /// Custom TimeSpan format with escaped colons. "hh" prints the Hours component (0–23), not
        /// total hours, so a span of 1 day 2 hours 5 minutes renders as "02:05:00".
        /// </summary>
        private const string _durationFormatString = "hh\\:mm\\:ss";
        
        /// <summary>
        /// Only members marked DataMember go into the data contract. Route, Rule, Description and
        /// the other computed members below are therefore not carried by contract serialization and
        /// must be set or derived on the receiving side.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAcknowledged {
            get {
                return this.IsAcknowledgedField;
            }
            set {
                this.IsAcknowledgedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LineItemEntityKey {
            get {
                return this.LineItemEntityKeyField;
            }
            set {
                this.LineItemEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PositionText {
            get {
                return this.PositionTextField;
            }
            set {
                this.PositionTextField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> PrimaryWorkerEntityKey {
            get {
                return this.PrimaryWorkerEntityKeyField;
            }
            set {
                this.PrimaryWorkerEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName PrimaryWorkerName {
            get {
                return this.PrimaryWorkerNameField;
            }
            set {
                this.PrimaryWorkerNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Written directly, or indirectly through the Rule setter. This setter raises no change
        /// notification itself.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RuleEntityKey {
            get {
                return this.RuleEntityKeyField;
            }
            set {
                this.RuleEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionSpecialDescriptor SpecialDescriptor {
            get {
                return this.SpecialDescriptorField;
            }
            set {
                this.SpecialDescriptorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }

        /// <summary>
        /// Text used for display and, through MapDescription, for map labels. With a route it
        /// combines the description, the route's short text and the timestamp formatted in the
        /// region's default time zone; without one it is just the description.
        /// </summary>
        public override string ToString() {
            if (Route != null) {
                // Needs an ambient SingleRegionContext.Current with a region and its defaults. The
                // local variable holds the formatted date text, not a time zone object.
                string timezone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone().FormatDateTime(Timestamp, false, null);
                return string.Format(ProjectResources.RouteExceptionFormat,Description, Route.ToShortString(), timezone);
            }
            // With no Route the result equals Description, which is string.Empty when no rule
            // resolves.
            return Description;
        }

        /// <summary>
        /// Gets the description of the nature of the exception, localized for display.
        /// </summary>
        public string Description {
            // Not cached: the text is rebuilt, and the rule looked up again, on every read.
            get { return CreateDescription(); }
        }

        /// <summary>
        /// Gets the timestamp, rounded to the nearest minute - which is the level of precision required for display.
        /// </summary>
        public DateTime DisplayTimestamp {
            get { return Timestamp.RoundToNearestMinute(); }
        }

        /// <summary>
        /// Plain in-memory reference outside the data contract. ToString only switches to the route
        /// format when this has been assigned.
        /// </summary>
        public Route Route { get; set; }
        
        /// <summary>
        /// Gets/Sets the rule that the resource exception was based on as a materialized ResourceExceptionRuleEx
        /// </summary>
        public ResourceExceptionRuleEx Rule {
            // Looks the entity up by RuleEntityKey on each access. CreateDescription reads Rule
            // many times, so each of those reads repeats this lookup.
            get { return EntityLookupTool.LookupEntityByKey<ResourceExceptionRuleEx>(RuleEntityKey, false, false); }
            set {
                // Only the key is stored; the object passed in is not kept. Assigning null throws
                // NullReferenceException here.
                RuleEntityKey = value.EntityKey;
                // Notification is raised for "Rule" only, not for RuleEntityKey, although that key
                // is what changes.
                RaisePropertyChanged("Rule");
            }
        }

        public double Latitude
        {
            // Converts the stored value to double, then divides by the conversion factor. For
            // example, a stored 47606200 gives 47.6062.
            get { return Convert.ToDouble(Coordinate.Latitude) / _coordinateConversionFactor; }
        }

        public double Longitude
        {
            // Same scaling as Latitude. A stored -122332100 gives -122.3321.
            get { return Convert.ToDouble(Coordinate.Longitude) / _coordinateConversionFactor; }
        }

        public string MapDescription
        {
            // Delegates to ToString, so map text includes route and time whenever Route is set.
            get { return ToString(); }
        }

        /// <summary>
        /// Creates the description of the exception to be displayed to the user, based on the rule and special descriptor.
        /// </summary>
        /// <returns>The description of the exception to be displayed to the user</returns>
        private string CreateDescription() {
            // Every branch below reads Rule afresh. When no rule resolves, the method skips to
            // string.Empty at the end.
            if (Rule != null) {
                //Create a description for the Unplanned Stop Distance To Location resource exception
                if (Rule.SpecialFunction is UnplannedStopDistanceToLocationFunction &&
                    SpecialDescriptor is UnplannedStopDistanceToLocationDescriptor) {
                    // Distance and radius are passed unformatted. Both spans use hh:mm:ss, for
                    // example a 45-minute stop against a 30-minute limit gives "00:45:00" and
                    // "00:30:00".
                    return string.Format(
                        Core.Resources.ProjectResources.UnplannedStopDistanceToLocationExceptionFormat,
                        ((UnplannedStopDistanceToLocationDescriptor) SpecialDescriptor).DistanceToLocation,
                        ((UnplannedStopDistanceToLocationDescriptor) SpecialDescriptor).Duration.ToString(_durationFormatString),
                        ((UnplannedStopDistanceToLocationFunction) Rule.SpecialFunction).ViolationRadius, 
                        ((UnplannedStopDistanceToLocationFunction) Rule.SpecialFunction).TimeLimit.ToString(_durationFormatString));
                }

                //Create a description for the Serviceable Stop Service Time Deviation resource exception
                if (Rule.SpecialFunction is ServiceableStopServiceTimeDeviationFunction &&
                    SpecialDescriptor is ServiceableStopServiceTimeDeviationDescriptor) {
                    // The type test above guarantees the as-cast is non-null here.
                    var exceptionDescriptor = SpecialDescriptor as ServiceableStopServiceTimeDeviationDescriptor;

                    // Planned, actual and variance spans all render in hh:mm:ss, e.g. 01:30:00,
                    // 01:50:00, 00:20:00.
                    return string.Format(Core.Resources.ProjectResources.ServiceableStopServiceTimeDeviationExceptionFormat,
                            exceptionDescriptor.TotalPlannedServiceTime.ToString(_durationFormatString),
                            exceptionDescriptor.TotalServiceTime.ToString(_durationFormatString),
                            exceptionDescriptor.TotalServiceTimeVariance.ToString(_durationFormatString));
                }

                //Create a description for the Device Low Battery exception
                if (Rule.SpecialFunction is DeviceLowBatteryFunction &&
                    SpecialDescriptor is DeviceLowBatteryDescriptor) {
                    // The battery level is inserted as-is; any percent sign or unit comes from the
                    // resource format.
                    return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.DeviceLowBatteryExceptionFormat,
                    ((DeviceLowBatteryDescriptor)SpecialDescriptor).BatteryState.Level);
                }
                
                //Create a description for the TelematicsAccessory exception
                if (Rule.SpecialFunction is TelematicsAccessoryFunction &&
                    SpecialDescriptor is TelematicsAccessoryDescriptor)
                {
                    var exceptionDescriptor = SpecialDescriptor as TelematicsAccessoryDescriptor;
                    // Accessory and sensor value are inserted via their default string conversion.
                    return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.TelematicsAccessoryExceptionFormat,
                    exceptionDescriptor.TelematicsInputOutputAccessory,
                    exceptionDescriptor.SensorValue);
                }

                //Create a description for the ProjectedServiceWindowDeviation exception
                if (Rule.SpecialFunction is ProjectedServiceWindowDeviationFunction &&
                    SpecialDescriptor is ProjectedServiceWindowDeviationDescriptor) {
                    var exceptionDescriptor = SpecialDescriptor as ProjectedServiceWindowDeviationDescriptor;

                    // Starts empty so each iteration can prepend the accumulated text. The result
                    // begins with a leading space.
                    string serviceWindows = string.Empty;

                    // Each window appends " start-end,". With two windows that render as
                    // 08:00-10:00 and 12:00-14:00, the string becomes " 08:00-10:00,
                    // 12:00-14:00,".
                    exceptionDescriptor.ServiceWindowDetails.ForEach(
                        sw =>
                                {
                                    serviceWindows = string.Format("{0} {1}-{2}," , serviceWindows, sw.DailyTimePeriod.Start.Value.ToString(Core.Resources.ProjectResources.HourMinuteStringFormat), sw.DailyTimePeriod.End.Value.ToString(Core.Resources.ProjectResources.HourMinuteStringFormat));
                                }
                        );
                    // Replaces the trailing comma with a period: " 08:00-10:00, 12:00-14:00,",
                    // becomes " 08:00-10:00, 12:00-14:00.".
                    if (serviceWindows.Length > 0) {
                        // Runs only when service windows produced text. Otherwise the open/close
                        // details are tried as a fallback source.
                        serviceWindows = serviceWindows.Remove(serviceWindows.Length - 1, 1) + ".";
                    } else {
                        // We should check for open close details
                        exceptionDescriptor.OpenCloseDetails.ForEach(
                            ocd =>
                                    {
                                        // Same accumulation as for service windows, producing text
                                        // such as " 07:00-19:00,".
                                        serviceWindows = string.Format("{0} {1}-{2},",serviceWindows, ocd.DailyTimePeriod.Start.Value.ToString(Core.Resources.ProjectResources.HourMinuteStringFormat), ocd.DailyTimePeriod.End.Value.ToString(Core.Resources.ProjectResources.HourMinuteStringFormat));
                                    }
                            );
                    }

                    // Needed for the open/close path, whose trailing comma was not yet replaced.
                    // On the service-window path it swaps the final "." for "." again, so that
                    // text is unchanged. If neither list produced entries, the string stays empty.
                    if (serviceWindows.Length > 0) {
                        serviceWindows = serviceWindows.Remove(serviceWindows.Length - 1, 1) + ".";
                    }
                    // Both projected times are rounded before formatting with the hour-minute
                    // resource format, then followed by the window list built above.
                    return string.Format(Core.Resources.ProjectResources.ProjectedServiceWindowDeviationExceptionFormat,
                            exceptionDescriptor.ProjectedServiceStartTime.RoundToNearestMinute().ToString(Core.Resources.ProjectResources.HourMinuteStringFormat),
                            exceptionDescriptor.ProjectedDepartureTime.RoundToNearestMinute().ToString(Core.Resources.ProjectResources.HourMinuteStringFormat),
                            serviceWindows);
                }

                //Create a description for the Route Network Speed Violation resource exception
                if (Rule.SpecialFunction is RouteNetworkSpeedViolationFunction && 
                    SpecialDescriptor is SpeedViolationDescriptor) {
                    var exceptionDescriptor = SpecialDescriptor as SpeedViolationDescriptor;
                    var specialFunction = Rule.SpecialFunction as RouteNetworkSpeedViolationFunction;

                    // Stays empty when the descriptor has no distance, so the format's distance
                    // slot renders as nothing.
                    var distanceString = "";

                    if (exceptionDescriptor.Distance != null) {
                        // The distance is rounded to two decimals before the unit is added, e.g.
                        // 3.14159 becomes 3.14.
                        distanceString = string.Format(Core.Resources.ProjectResources.ExceptionDistanceStringFormat, Math.Round(exceptionDescriptor.Distance.Value, 2), exceptionDescriptor.Distance.Unit);
                    }
                    var description = string.Empty;
                    // A positive allowed speed selects the newer format, which includes that
                    // speed. Zero or below falls back to the older format, which has no
                    // allowed-speed slot.
                    if (exceptionDescriptor.AllowedSpeed.Value > 0)
                    {
                        // In this format Duration and the speeds are passed unformatted, so their
                        // default string conversions appear in the text.
                        description = string.Format(ProjectResources.RouteNetworkSpeedViolationExceptionFormat,
                        specialFunction.OverLimitTolerance,
                        exceptionDescriptor.AllowedSpeed,
                        exceptionDescriptor.Duration,
                        exceptionDescriptor.MaxViolatingSpeed,
                        distanceString
                        );
                    }
                    else
                    {
                        // Unlike the newer format, the duration here uses hh:mm:ss, and the
                        // tolerance comes after the maximum speed.
                        description = string.Format(ProjectResources.OldRouteNetworkSpeedViolationExceptionFormat,
                        exceptionDescriptor.Duration.ToString(_durationFormatString),
                        exceptionDescriptor.MaxViolatingSpeed, specialFunction.OverLimitTolerance, distanceString);
                    }
                    return description;
                }

                //Create a description for the Static Speed Violation resource exception
                if (Rule.SpecialFunction is StaticSpeedViolationFunction &&
                    SpecialDescriptor is SpeedViolationDescriptor) {

                    // Shares SpeedViolationDescriptor with the route network branch above. The
                    // function type is what tells the two apart, so the order of the two branches
                    // does not change which one matches.
                    var distanceString = string.Empty;
                    if (((SpeedViolationDescriptor)SpecialDescriptor).Distance != null)
                    {
                        distanceString = string.Format(Core.Resources.ProjectResources.ExceptionDistanceStringFormat, Math.Round(((SpeedViolationDescriptor)SpecialDescriptor).Distance.Value, 2), ((SpeedViolationDescriptor)SpecialDescriptor).Distance.Unit);
                    }

                    // Arguments are duration (hh:mm:ss), maximum observed speed, the rule's fixed
                    // speed limit, and the optional distance text.
                    return string.Format(Core.Resources.ProjectResources.StaticSpeedViolationExceptionFormat,
                        ((SpeedViolationDescriptor)SpecialDescriptor).Duration.ToString(_durationFormatString),
                        ((SpeedViolationDescriptor)SpecialDescriptor).MaxViolatingSpeed,
                        ((StaticSpeedViolationFunction)Rule.SpecialFunction).SpeedLimit, distanceString);
                }

                //Create a description for the UnplannedStop resource exception
                if (Rule.SpecialFunction is StationaryResourceFunction &&
                    SpecialDescriptor is StationaryResourceDescriptor) {
                    // Observed stationary duration against the rule's time limit, both in
                    // hh:mm:ss.
                    return string.Format(Core.Resources.ProjectResources.UnplannedStopExceptionFormat,
                        ((StationaryResourceDescriptor)SpecialDescriptor).Duration.ToString(_durationFormatString),
                        ((StationaryResourceFunction)Rule.SpecialFunction).TimeLimit.ToString(_durationFormatString));
                }

                //Create a description for the OutOfContact resource exception
                if (Rule.SpecialFunction is OutOfContactFunction &&
                    SpecialDescriptor is OutOfContactDescriptor) {
                    // Time without contact against the rule's limit, both in hh:mm:ss.
                    return string.Format(Core.Resources.ProjectResources.OutOfContactExceptionFormat,
                        ((OutOfContactDescriptor)SpecialDescriptor).Duration.ToString(_durationFormatString),
                        ((OutOfContactFunction)Rule.SpecialFunction).TimeLimit.ToString(_durationFormatString));
                }

                //Create a description for the OffPlannedCompleteTime resource exception
                if (Rule.SpecialFunction is OffPlannedCompleteTimeFunction &&
                    SpecialDescriptor is OffPlannedCompleteTimeDescriptor) {
                    // How far off plan the completion was, against the allowed limit, both in
                    // hh:mm:ss.
                    return string.Format(Core.Resources.ProjectResources.OffPlannedCompleteTimeExceptionFormat,
                        ((OffPlannedCompleteTimeDescriptor)SpecialDescriptor).OffPlannedTime.ToString(_durationFormatString),
                        ((OffPlannedCompleteTimeFunction)Rule.SpecialFunction).TimeLimit.ToString(_durationFormatString));
                }

                //Create a description for the RoutePathDeviation resource exception
                if (Rule.SpecialFunction is RoutePathDeviationFunction &&
                    SpecialDescriptor is RoutePathDeviationDescriptor) {
                    // Maximum deviated distance, time in deviation (hh:mm:ss) and the rule's
                    // deviation limit, in that order.
                    return string.Format(Core.Resources.ProjectResources.RoutePathDeviationExceptionFormat,
                        ((RoutePathDeviationDescriptor)SpecialDescriptor).MaxDeviatedDistance,
                        ((RoutePathDeviationDescriptor)SpecialDescriptor).TimeInDeviation.ToString(_durationFormatString),
                        ((RoutePathDeviationFunction)Rule.SpecialFunction).DeviationLimit);
                }

                //Create a description for the GpsDistanceToLocation resource exception
                if (Rule.SpecialFunction is GpsDistanceToLocationFunction &&
                    SpecialDescriptor is GpsDistanceToLocationDescriptor) {
                    // Measured distance to the location against the rule's allowed radius, both
                    // unformatted.
                    return string.Format(Core.Resources.ProjectResources.GpsDistanceToLocationExceptionFormat,
                        ((GpsDistanceToLocationDescriptor)SpecialDescriptor).DistanceToLocation,
                        ((GpsDistanceToLocationFunction)Rule.SpecialFunction).ViolationRadius);
                }

                //Create a description for the GpsGap resource exception
                if (Rule.SpecialFunction is GpsGapFunction &&
                    SpecialDescriptor is GpsGapDescriptor) {
                    // Distance travelled without GPS against the rule's maximum, both unformatted.
                    return string.Format(Core.Resources.ProjectResources.GpsGapExceptionFormat,
                        ((GpsGapDescriptor)SpecialDescriptor).DistanceWithoutGps,
                        ((GpsGapFunction)Rule.SpecialFunction).MaxDistanceWithoutGps);
                }

                //Create a description for the OutOfBoundsArriveDepart resource exception
                if (Rule.SpecialFunction is OutOfBoundsArriveDepartFunction &&
                    SpecialDescriptor is OutOfBoundsArriveDepartDescriptor)
                {
                    // Distance from the stop at arrival or departure against the rule's stop
                    // radius.
                    return string.Format(Core.Resources.ProjectResources.OutOfBoundsArriveDepartExceptionFormat,
                        ((OutOfBoundsArriveDepartDescriptor)SpecialDescriptor).DistanceFromStop,
                        ((OutOfBoundsArriveDepartFunction)Rule.SpecialFunction).StopRadius);
                }

                //Create a description for the ExcessiveIdling resource exception
                if (Rule.SpecialFunction is ExcessiveIdlingFunction &&
                    SpecialDescriptor is ExcessiveIdlingDescriptor) {
                    // The fuel branch needs both a non-null FuelUsedIdling and a value above zero.
                    // A zero or missing amount falls through to the time-only message.
                    var exceptionDescriptor = SpecialDescriptor as ExcessiveIdlingDescriptor;

                    // Fuel usage is only shown when a FuelUsedIdling value greater than zero is given.
                    if (exceptionDescriptor.FuelUsedIdling != null && exceptionDescriptor.FuelUsedIdling.Value > 0)
                    {
                        // Format Fuel Value
                        var fuelUsed = string.Format(Core.Resources.ProjectResources.FuelUsedValueDisplayFormat, exceptionDescriptor.FuelUsedIdling.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture),
                                                     exceptionDescriptor.FuelUsedIdling.Unit);
                        // Format Fuel Cost
                        var costOfFuelUsed = string.Format(Core.Resources.ProjectResources.CostOfFuelUsedDisplayFormat, exceptionDescriptor.IdlingFuelUsedCost.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

                        // Set Defualt: Unknown
                        var fuelDataSource = string.Format(Core.Resources.ProjectResources.SourceOfFuelDataDisplayFormat, Core.Resources.ProjectResources.UnknownFuelData);
                        // Update Source of Fuel Data
                        switch (exceptionDescriptor.IdlingFuelDataSource)
                        {
                            case FuelDataSource.ReportedByTelematicsDevice:
                                // Any FuelDataSource other than the two handled cases keeps the
                                // "unknown" text set just above.
                                fuelDataSource = string.Format(Core.Resources.ProjectResources.SourceOfFuelDataDisplayFormat, Core.Resources.ProjectResources.ReportedByTelematicsDeviceFuelData);
                                break;
                            case FuelDataSource.EstimatedUsingDuration:
                                fuelDataSource = string.Format(Core.Resources.ProjectResources.SourceOfFuelDataDisplayFormat, Core.Resources.ProjectResources.EstimatedUsingDurationFuelData);
                                break;
                        }

                        // IdlingDuration is passed unformatted, while the minimum duration uses
                        // hh:mm:ss. Fuel and cost use two decimals in the invariant culture, so
                        // 2.456 becomes "2.46" whatever the user's culture.
                        return String.Format(Core.Resources.ProjectResources.ExcessiveIdlingExceptionWithFuelUssageFormat, exceptionDescriptor.IdlingDuration,
                             ((ExcessiveIdlingFunction)Rule.SpecialFunction).MinimumDuration.ToString(_durationFormatString), fuelUsed, costOfFuelUsed,
                             fuelDataSource);
                    }

                    // no respective fuel data given
                   return String.Format(Core.Resources.ProjectResources.ExcessiveIdlingTimeExceptionFormat, exceptionDescriptor.IdlingDuration,
                         ((ExcessiveIdlingFunction)Rule.SpecialFunction).MinimumDuration.ToString(_durationFormatString));
                }

                //Create a description for the Harsh Acceleration resource exception
                if (Rule.SpecialFunction is HarshAccelerationFunction &&
                    SpecialDescriptor is HarshDrivingingDescriptor)
                {
                    var exceptionDescriptor = SpecialDescriptor as HarshDrivingingDescriptor;
                    // Acceleration, braking and cornering share HarshDrivingingDescriptor and are
                    // told apart by the function type. Each axis shows two decimals in the
                    // invariant culture, or the not-applicable caption when missing. For example,
                    // forward 0.4567 and no lateral value give "0.46" and the caption.
                    return String.Format(Core.Resources.ProjectResources.HarshAccelerationExceptionDesciptionFormat,
                        exceptionDescriptor.ForwardGForce.HasValue
                            ? exceptionDescriptor.ForwardGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.LateralGForce.HasValue
                            ? exceptionDescriptor.LateralGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.VerticalGForce.HasValue
                            ? exceptionDescriptor.VerticalGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption);
                }

                //Create a description for the Harsh Breaking resource exception
                if (Rule.SpecialFunction is HarshBrakingFunction &&
                    SpecialDescriptor is HarshDrivingingDescriptor)
                {
                    var exceptionDescriptor = SpecialDescriptor as HarshDrivingingDescriptor;
                    // Same per-axis formatting as acceleration, using the braking resource string.
                    return String.Format(Core.Resources.ProjectResources.HarshBrakingExceptionDesciptionFormat,
                        exceptionDescriptor.ForwardGForce.HasValue
                            ? exceptionDescriptor.ForwardGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.LateralGForce.HasValue
                            ? exceptionDescriptor.LateralGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.VerticalGForce.HasValue
                            ? exceptionDescriptor.VerticalGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption);
                }

                //Create a description for the Harsh Cornering resource exception
                if (Rule.SpecialFunction is HarshCorneringFunction &&
                    SpecialDescriptor is HarshDrivingingDescriptor)
                {
                    var exceptionDescriptor = SpecialDescriptor as HarshDrivingingDescriptor;
                    // Same per-axis formatting as acceleration, using the cornering resource
                    // string.
                    return String.Format(Core.Resources.ProjectResources.HarshCorneringExceptionDesciptionFormat,
                        exceptionDescriptor.ForwardGForce.HasValue
                            ? exceptionDescriptor.ForwardGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.LateralGForce.HasValue
                            ? exceptionDescriptor.LateralGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption,
                        exceptionDescriptor.VerticalGForce.HasValue
                            ? exceptionDescriptor.VerticalGForce.Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)
                            : Core.Resources.ProjectResources.NotApplicableCaption);
                }

                //Create a description for the RestrictedLocation resource exception
                if (Rule.SpecialFunction is RestrictedLocationFunction) {
                    // Matched on the function alone. The descriptor is not consulted, and a fixed
                    // message is returned.
                    return Core.Resources.ProjectResources.RestrictedLocationExceptionDesciption;
                }

                //Create a description for the RestrictedEquipmentHours resource exception
                if (Rule.SpecialFunction is RestrictedEquipmentHoursFunction) {
                    // Matched on the function alone, yet the descriptor is used below. It must be
                    // a RestrictedEquipmentHoursDescriptor; otherwise this as-cast yields null and
                    // the next member access throws.
                    var exceptionDescriptor = SpecialDescriptor as RestrictedEquipmentHoursDescriptor;
                    string violatedWindow = string.Empty;
                    // Without a violated window the window slot stays empty. When present, start
                    // and end must each be at least five characters long, or Substring throws;
                    // "18:00:00" becomes "18:00".
                    if (exceptionDescriptor.ViolatedDepotOpenCloseWindow != null) {
                        //trim min values from the star/end times
                        violatedWindow = string.Format("{0}-{1}",
                            exceptionDescriptor.ViolatedDepotOpenCloseWindow.StartTime.Substring(0, 5),
                            exceptionDescriptor.ViolatedDepotOpenCloseWindow.EndTime.Substring(0, 5));
                    }

                    // The identifier is always shown, with " - description" added only when a
                    // description exists, e.g. "D12 - North Yard".
                    string depot = exceptionDescriptor.ViolatedDepotIdentifier;
                    if (!string.IsNullOrEmpty(exceptionDescriptor.ViolatedDepotDescription))
                        depot += " - " + exceptionDescriptor.ViolatedDepotDescription;

                    // A violation on departure from the origin depot uses its own message, with no
                    // elapsed time.
                    if (exceptionDescriptor.IsOriginDepartureViolation) {
                        return string.Format(Core.Resources.ProjectResources.RestrictedEquipmentHoursExceptionDepotDeparture,
                            depot,
                            violatedWindow);
                    }

                    // Time from the exception's own timestamp to the violation, e.g. a violation
                    // at 18:45 on an exception stamped 18:00 gives 45 minutes.
                    TimeSpan timeFromStart = exceptionDescriptor.ViolationTimestamp - Timestamp;

                    return string.Format(Core.Resources.ProjectResources.RestrictedEquipmentHoursExceptionInProgressAfterHours,
                        depot,
                        timeFromStart.ToHoursMinutesString(),
                        violatedWindow);
                }

                //Create a description for the NoGPS resource exception
                if (Rule.SpecialFunction is NoGpsFunction) {
                    // Matched on the function alone, returning a fixed message.
                    return Core.Resources.ProjectResources.NoGPSExceptionDesciption;
                }

                //Create a description for the DeviceUnplugged resource exception
                if (Rule.SpecialFunction is DeviceUnpluggedFunction) {
                    // Matched on the function alone, returning a fixed message.
                    return ProjectResources.DeviceUnpluggedException;
                }

                //Create a description for the PotentialHOSDutyTimeViolation resource exception
                if (SpecialDescriptor is PotentialHOSDutyTimeViolationDescriptor) {
                    // From here on, branches match on the descriptor type alone, whatever the
                    // rule's function.
                    return string.Format(Core.Resources.ProjectResources.PotentialHOSDutyTimeViolation,
                        ((PotentialHOSDutyTimeViolationDescriptor)SpecialDescriptor).PotentialDutyTimeViolationTime.ToString(_durationFormatString));
                }

                //Create a description for the PanicButton resource exception
                if (SpecialDescriptor is PanicButtonDescriptor) {
                    // Format with no arguments still parses the resource, so a stray unescaped
                    // brace in it would throw FormatException.
                    return string.Format(Core.Resources.ProjectResources.PanicButton);
                }

                //Create a description for the Temperature resource exception
                if (SpecialDescriptor is TemperatureDescriptor) {
                    var descriptor = SpecialDescriptor as TemperatureDescriptor;
                    // Only Max selects the maximum-limit message; any other limit type is reported
                    // against the minimum limit.
                    if (descriptor.LimitType == TemperatureLimitType.Max) {
                        // The explicit cast requires the rule's function to be a
                        // TemperatureFunction; any other function type throws InvalidCastException
                        // here.
                        return string.Format(Core.Resources.ProjectResources.TemperatureExceptionFormatMax,
                                             descriptor.Duration.ToHoursMinutesString(),
                            ((TemperatureFunction)Rule.SpecialFunction).TemperatureMaxLimit, descriptor.Temperature);
                    }
                    else {
                        return string.Format(Core.Resources.ProjectResources.TemperatureExceptionFormatMin,
                            descriptor.Duration.ToHoursMinutesString(),
                            ((TemperatureFunction)Rule.SpecialFunction).TemperatureMinLimit, descriptor.Temperature);
                    }
                }

                //Create a description for the DiagnosticTroubleCode resource exception
                if (this.SpecialDescriptor is DiagnosticTroubleCodeDescriptor) {
                    // The descriptor carries a list of trouble codes, each rendered as its own
                    // segment.
                    var descriptor = this.SpecialDescriptor as DiagnosticTroubleCodeDescriptor;
                    var descriptionBuilder = new StringBuilder();

                    // With a null or empty code list the builder stays empty, so an empty string
                    // is returned instead of falling through to the rule's description.
                    if (descriptor.DiagnosticTroubleCodes != null && descriptor.DiagnosticTroubleCodes.Any()) {
                        // A heading is added only when there are two or more codes; a single code
                        // starts directly with its own text.
                        if (descriptor.DiagnosticTroubleCodes.Count() > 1)
                            descriptionBuilder.Append(ProjectResources.MultipleDiagnosticTroubleCodes);

                        // Each code becomes "code text[, RPM][, engine temp][, coolant temp][,
                        // gear]; ". Optional parts appear only when their values are present.
                        descriptor.DiagnosticTroubleCodes.ForEach(sel => {
                            //Add the code and its description
                            descriptionBuilder.Append(
                                string.Format(ProjectResources.DiagnosticTroubleCodeExceptionFormat, sel.TroubleCode, sel.TroubleCodeDescription));

                            //Add the engine RPM
                            if (sel.EngineRPM.HasValue) {
                                // Appends the RPM only when the nullable value is set.
                                descriptionBuilder.Append(string.Format(", {0}: {1}", 
                                    ProjectResources.EngineRPMCaption,
                                    sel.EngineRPM.Value));
                            }

                            //Add the engine temperature
                            if (sel.EngineTemperatureValue != null) {
                                descriptionBuilder.Append(string.Format(", {0}: {1}",
                                    ProjectResources.EngineTemperatureCaption,
                                    sel.EngineTemperatureValue));
                            }

                            if (sel.CoolantTemperatureValue != null) {
                                descriptionBuilder.Append(string.Format(", {0}: {1}",
                                    ProjectResources.CoolantTemperatureCaption,
                                    sel.CoolantTemperatureValue));
                            }

                            //Add the gear
                            //The values for the gears will be culture specific (e.g. 1st, 2nd in en-*, 1us, 2ume for fr-fr)
                            if (sel.GearState != null) {
                                // A specific gear with a known number appends that number in
                                // parentheses after the localized position. Any other position, or
                                // a specific gear without a number, shows the position alone.
                                if (sel.GearState.GearPosition == TransmissionGearState.TransmissionGearPosition.SpecificGear && 
                                    sel.GearState.SpecificGearValue.HasValue) {
                                    descriptionBuilder.Append(string.Format(", {0}: {1} ({2})",
                                        ProjectResources.GearPositionCaption,
                                        sel.GearState.GearPosition.ToLocalizedString(),
                                        sel.GearState.SpecificGearValue));
                                } else {
                                    descriptionBuilder.Append(string.Format(", {0}: {1}",
                                        ProjectResources.GearPositionCaption,
                                        sel.GearState.GearPosition.ToLocalizedString()));
                                }
                            }

                            // Every code segment ends with "; ", including the last, so the text
                            // ends with a trailing separator.
                            descriptionBuilder.Append("; ");
                        });
                    }
                           
                    // Returns here even when empty, so later branches and the rule-description
                    // fallback are not reached for this descriptor type.
                    return descriptionBuilder.ToString();
                }

                //Create a description for the RemoteVehicleShutdown resource exception
                if (SpecialDescriptor is RemoteVehicleShutdownDescriptor) {
                    // Fixed message. As with the other argument-less Format calls, the resource
                    // must not contain unescaped braces.
                    return string.Format(Core.Resources.ProjectResources.RemoteVehicleShutdown);
                }

                //Create a description for the SeatBeltViolation resource exception
                if (SpecialDescriptor is SeatBeltViolationDescriptor) {
                    return string.Format(Core.Resources.ProjectResources.SeatBeltViolation);
                }

                //Create a description for the PotentialHOSDriveTimeViolation resource exception
                if (SpecialDescriptor is PotentialHOSDriveTimeViolationDescriptor) {
                    return string.Format(Core.Resources.ProjectResources.PotentialHOSDriveTimeViolation,
                        ((PotentialHOSDriveTimeViolationDescriptor)SpecialDescriptor).PotentialDriveTimeViolationTime.ToString(_durationFormatString));
                }

                //Create a description for the DoorState resource exception
                if (SpecialDescriptor is DoorStateDescriptor) {
                    // Open duration against the rule's minimum, both in hh:mm:ss. The cast
                    // requires the rule's function to be a DoorStateFunction.
                    return string.Format(Core.Resources.ProjectResources.DoorStateExceptionOpenTrasholdFormat,
                        ((DoorStateDescriptor)SpecialDescriptor).DoorOpenDuration.ToString(_durationFormatString),
                        ((DoorStateFunction)Rule.SpecialFunction).MinimumDoorOpenDuration.ToString(_durationFormatString));
                }

                // Reached when no pairing above matched. The rule's identifier is used when its
                // description is null or empty.
                if (string.IsNullOrEmpty(Rule.Description)) {
                    return Rule.Identifier;
                }

                // Generic fallback text from the rule itself.
                return Rule.Description;
            }

            // No resolvable rule means no description. ToString then also yields an empty string
            // when Route is null.
            return string.Empty;
        }

        public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
        {
            // Builds a server-side OR filter. An exception belongs to the depot if its route's
            // routing-session depot, its primary worker's depot, or its equipment's depot has the
            // given key. Any one match is enough.
            var orExpression = new OrExpression
            {
                Expressions = new SimpleExpressionBase[]
                              {
                                  new EqualToExpression
                                  {
                                      // The property paths are strings resolved on the server
                                      // side, so they must stay in step with the server's entity
                                      // paths; the compiler does not check them.
                                      Left = new PropertyExpression {Name = "Route.RoutingSession.Depot.EntityKey"},
                                      Right = new ValueExpression {Value = depotContextEntityKey}
                                  },
                                  new EqualToExpression
                                  {
                                      Left = new PropertyExpression {Name = "PrimaryWorker.Depot.EntityKey"},
                                      Right = new ValueExpression {Value = depotContextEntityKey}
                                  },
                                  new EqualToExpression
                                  {
                                      Left = new PropertyExpression {Name = "Equipment.Depot.EntityKey"},
                                      Right = new ValueExpression {Value = depotContextEntityKey}
                                  }
                              }
            };
            return orExpression;
        }

        #region Entity Type Attributes

        /// <summary>
        /// Shared, publicly assignable static metadata describing this entity type: titles, icon,
        /// dispatching group, permissions, and that it is neither importable nor cacheable.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.RouteExceptionEntityPluralTitle,
            TitleSingular = ProjectResources.RouteExceptionEntitySingularTitle,
            IconImageSmall = ProjectResources.RouteExceptionIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasImportPermission = false
        };

        #endregion Entity Type Attributes

        /// <summary>
        /// Shared static rule for validating the timestamp. AllowNullValue is false, so an empty
        /// value fails validation.
        /// </summary>
        public static DateTimeValidationRule TimestampValidator = new DateTimeValidationRule
        {
            AllowNullValue = false
        };

        private static readonly int _coordinateConversionFactor = 1000000;

    }
}
