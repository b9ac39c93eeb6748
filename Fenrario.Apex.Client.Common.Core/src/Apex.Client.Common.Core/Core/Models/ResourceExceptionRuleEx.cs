using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The ap.client library provides
    /// a class with attributes for uor entity DRResourceExceptionRuleEx
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ResourceExceptionRuleEx", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ResourceExceptionRuleEx : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity
    {
        [OptionalField]
        private Color ColorField;
        [OptionalField]
        private ResourceExceptionRuleExCondition[] ConditionsField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private bool IsEnabledField;
        [OptionalField]
        private char MapDisplayCharacterField;
        [OptionalField]
        private bool NotificationsEnabledField;
        [OptionalField]
        private string ProcessOnEventFlags_ProcessActionsField;
        [OptionalField]
        private bool ProcessPeriodicallyField;
        [OptionalField]
        private string ProcessTimeField;
        [OptionalField]
        private ResourceExceptionExRecipientDetails[] RecipientsField;
        [OptionalField]
        private bool RequiresAcknowledgementField;
        [OptionalField]
        private string RuleType_TypeField;
        [OptionalField]
        private ResourceExceptionRuleFunction SpecialFunctionField;
        [OptionalField]
        private string WorldTimeZone_TimeZoneField;

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ResourceExceptionRuleExEntityTitlePlural,
            TitleSingular = ProjectResources.ResourceExceptionRuleExEntityTitleSingular,
            IconImageSmall = ProjectResources.ResourceExceptionRuleExIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasImportPermission = false
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule { Required = true };

        public static StringValidationRule MapDisplayCharacterValidator = new StringValidationRule
        {
            MaxLength = 1,
            AllowSpaces = false,
            Required = true,
            AllowNullValue = false,
            ValidatedProperty = ProjectResources.MapDisplayCharacterTitle
        };

        public static HourMinuteStringValidationRule ProcessDateTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.ProcessTimeTitle,
            AllowNullValue = true
        };

        [DataMember]
        public Color Color
        {
            get { return this.ColorField; }
            set { this.ColorField = value; }
        }

        [DataMember]
        public ResourceExceptionRuleExCondition[] Conditions
        {
            get { return this.ConditionsField; }
            set { this.ConditionsField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return this.IdentifierField; }
            set { this.IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return this.IsDeletedField; }
            set { this.IsDeletedField = value; }
        }

        [DataMember]
        public bool IsEnabled
        {
            get { return this.IsEnabledField; }
            set { this.IsEnabledField = value; }
        }

        [DataMember]
        public char MapDisplayCharacter
        {
            get { return this.MapDisplayCharacterField; }
            set { this.MapDisplayCharacterField = value; }
        }

        [DataMember]
        public bool NotificationsEnabled
        {
            get { return this.NotificationsEnabledField; }
            set { this.NotificationsEnabledField = value; }
        }

        [DataMember]
        public string ProcessOnEventFlags_ProcessActions
        {
            get { return this.ProcessOnEventFlags_ProcessActionsField; }
            set { this.ProcessOnEventFlags_ProcessActionsField = value; }
        }

        [DataMember]
        public bool ProcessPeriodically
        {
            get { return this.ProcessPeriodicallyField; }
            set { this.ProcessPeriodicallyField = value; }
        }

        [DataMember]
        public string ProcessTime
        {
            get { return this.ProcessTimeField; }
            set { this.ProcessTimeField = value; }
        }

        [DataMember]
        public ResourceExceptionExRecipientDetails[] Recipients
        {
            get { return this.RecipientsField; }
            set { this.RecipientsField = value; }
        }

        [DataMember]
        public bool RequiresAcknowledgement
        {
            get { return this.RequiresAcknowledgementField; }
            set { this.RequiresAcknowledgementField = value; }
        }

        [DataMember]
        public string RuleType_Type
        {
            get { return this.RuleType_TypeField; }
            set { this.RuleType_TypeField = value; }
        }

        [DataMember]
        public ResourceExceptionRuleFunction SpecialFunction
        {
            get { return this.SpecialFunctionField; }
            set { this.SpecialFunctionField = value; }
        }

        [DataMember]
        public string WorldTimeZone_TimeZone
        {
            get { return this.WorldTimeZone_TimeZoneField; }
            set { this.WorldTimeZone_TimeZoneField = value; }
        }

        /// <summary>
        /// Flags detailing which events a rule can be processed
        /// </summary>
        [Flags]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(
            Name = "ResourceExceptionRuleEx.ProcessOnEventFlags",
            Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ProcessOnEventFlags : long
        {
            [EnumMember]
            None = 0,
            [EnumMember]
            StartRoute = 1,
            [EnumMember]
            DepartOrigin = 2,
            [EnumMember]
            ArriveDestination = 4,
            [EnumMember]
            CompleteRoute = 8,
            [EnumMember]
            ArriveStop = 16,
            [EnumMember]
            DepartStop = 32,
            [EnumMember]
            CancelStop = 64,
            [EnumMember]
            ResequenceStop = 128,
            [EnumMember]
            DeviceDiagnostics = 256,
            [EnumMember]
            PanicButton = 512,
            [EnumMember]
            RemoteShutdown = 1024,
            [EnumMember]
            TelematicsAccessoryStateChange = 2048,
            [EnumMember]
            PowerSourceChange = 4096,
            [EnumMember]
            Temperature = 8192,
            [EnumMember]
            All = 16383
        }

        /// <summary>
        /// Collection of all rule types
        /// </summary>
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(
            Name = "ResourceExceptionRuleEx.RuleType",
            Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum RuleType
        {
            /// <summary>
            /// Resource out of the bounds defined for the region.
            /// </summary>
            [EnumMember]
            OutOfBounds = 0,

            /// <summary>
            /// This rule type is no longer used.
            /// </summary>
            [EnumMember]
            GPSGap = 1,

            /// <summary>
            /// Resource/Driver is accumulating speed over time, or braking/accelerating at an aggressive rate.
            /// This rule type is now deprecated, for new rules; use StaticSpeed.
            /// </summary>
            [EnumMember]
            NetworkSpeed = 3,

            /// <summary>
            /// Resource/Driver is not sending GPS data.
            /// </summary>
            [EnumMember]
            NoGPS = 4,

            /// <summary>
            /// The resource/driver is much earlier or much later than expected during a route.
            /// </summary>
            [EnumMember]
            OffPlanTime = 5,

            /// <summary>
            /// The resource/driver has been unexpectedly unresponsive to hub based communication.
            /// </summary>
            [EnumMember]
            OutOfContact = 6,

            /// <summary>
            /// The resource/driver has departed from their planned route, or route path.
            /// </summary>
            [EnumMember]
            RoutePathDev = 7,

            /// <summary>
            /// The resource/driver is idle or moving too slowly or too quickly; a subtle check for
            /// unplanned rest or fuel stops
            /// </summary>
            [EnumMember]
            StaticSpeed = 8,

            /// <summary>
            /// The resource/driver has encountered an unplanned event that requires intervention
            /// from the hub.
            /// </summary>
            [EnumMember]
            UnPlannedStop = 9,

            /// <summary>
            /// This rule type has been deprecated. The functionality has taken been taken over by UnDeliverableStop
            /// </summary>
            [EnumMember]
            StopCancel = 10,

            /// <summary>
            /// The resource/driver has encountered an unplanned event that has been recorded, and
            /// requires intervention from the hub.
            /// </summary>
            [EnumMember]
            UnDeliverableStop = 11,

            /// <summary>
            /// The resource/driver has experienced out-of-sequence stops. Re-sequencing may be
            /// needed.
            /// </summary>
            [EnumMember]
            OutOfSequence = 12,

            /// <summary>
            /// Used to define custom rules for your deployment in case provided rule types are not sufficient.
            /// </summary>
            [EnumMember]
            Custom = 13,

            /// <summary>
            /// The resource/driver has deviated from planned service time, exceeding the defined tolerance levels.
            /// </summary>
            [EnumMember]
            ServiceTimeDeviation = 14,

            /// <summary>
            /// The resource/driver is projected to deviate from a planned service window, exceeding the defined
            /// tolerance levels.
            /// </summary>
            [EnumMember]
            ProjectedServiceWindowDeviation = 15,

            #region Device Telematics
            /// <summary>
            /// Device has a low battery level
            /// </summary>
            [EnumMember]
            DeviceLowBattery = 16,

            /// <summary>
            /// The vehicle has exhibited harsh acceleration behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            HarshAcceleration = 18,

            /// <summary>
            /// The vehicle has exhibited harsh braking behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            HarshBraking = 19,

            /// <summary>
            /// The vehicle has exhibited harsh cornering behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            HarshCornering = 20,

            /// <summary>
            /// The vehicle has exhibited excessive idling behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            ExcessiveIdling = 17,

            /// <summary>
            /// The vehicle has exhibited restricted location behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            RestrictedLocation = 22,

            /// <summary>
            /// The vehicle has exhibited exceeding restricted equipment hours behavior according to client device sensors.
            /// </summary>
            [EnumMember]
            RestrictedEquipmentHours = 21,
            #endregion Device Telematics

            #region HOS Compliance
            /// <summary>
            /// The driver's on Duty hours are going to be exceeded within a defined
            /// tolerance for the current clocks or within projected stop lengths.
            /// </summary>
            [EnumMember]
            PotentialHOSDutyTimeViolation = 23,

            /// <summary>
            /// The driver's Drive time hours are going to be exceeded within a defined
            /// tolerance for the current clocks or within projected stop lengths.
            /// </summary>
            [EnumMember]
            PotentialHOSDriveTimeViolation = 24,

            /// <summary>
            /// The driver has driven more than 15 minutes without a ChangeOfDutyActivity being sent.
            /// </summary>
            [EnumMember]
            HOSOnDutyWithoutActivity = 25,
            #endregion

            #region Device State
            /// <summary>
            /// Device was used to signal a panic button
            /// </summary>
            [EnumMember]
            PanicButton = 26,

            /// <summary>
            /// Device was used to signal a remote vehicle shutdown
            /// </summary>
            [EnumMember]
            RemoteVehicleShutdown = 27,

            /// <summary>
            /// The driver has not buckled the seat belt while pulling away.
            /// </summary>
            [EnumMember]
            SeatBeltViolation = 28,

            /// <summary>
            /// The vehicle has issued a diagnostic trouble code.
            /// </summary>
            [EnumMember]
            DiagnosticTroubleCode = 29,
            /// <summary>
            /// The vehicle's doors are opened/closed in a suspicious behavior.
            /// </summary>
            [EnumMember]
            DoorState = 30,
            /// <summary>
            /// Device has a temperature high/low
            /// </summary>
            [EnumMember]
            Temperature = 31,

            /// <summary>
            /// The driver is exceeding the speed limit according to the device position relative to signed limits.
            /// </summary>
            [EnumMember]
            NavClientSpeedViolation = 32,

            /// <summary>
            /// The driver has deviated from the prescribed route.
            /// </summary>
            [EnumMember]
            NavClientRoutePathDeviation = 33,

            /// <summary>
            /// Device has the tracker device has been unplugged from OBD2 port
            /// </summary>
            [EnumMember]
            DeviceUnplugged = 35,
            /// <summary>
            /// Device Accessory State
            /// </summary>
            [EnumMember]
            TelematicsAccessoryStateChange = 34
            #endregion
        }

        /// <summary>
        /// Toggle whether the rule is processed when the route is started.
        /// </summary>
        public bool ProcessOnRouteStart
        {
            get
            {
                return this.HasProcessFlag(ProcessOnEventFlags.StartRoute);
            }
            set
            {
                this.SetProcessFlag(ProcessOnEventFlags.StartRoute, value);
            }
        }

        /// <summary>
        /// Toggle whether the rule is processed when the route has departed the origin stop.
        /// </summary>
        public bool ProcessOnRouteDepart
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.DepartOrigin); }
            set { this.SetProcessFlag(ProcessOnEventFlags.DepartOrigin, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when the route has arrived at the destination stop.
        /// </summary>
        public bool ProcessOnDestinationArrive
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.ArriveDestination); }
            set { this.SetProcessFlag(ProcessOnEventFlags.ArriveDestination, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when the route has marked as experiencing a panic button event.
        /// </summary>
        public bool ProcessOnPanicButton
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.PanicButton); }
            set { this.SetProcessFlag(ProcessOnEventFlags.PanicButton, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when the route has completed all stops.
        /// </summary>
        public bool ProcessOnRouteComplete
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.CompleteRoute); }
            set { this.SetProcessFlag(ProcessOnEventFlags.CompleteRoute, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when a stop has been arrived at.
        /// </summary>
        public bool ProcessOnStopArrive
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.ArriveStop); }
            set { this.SetProcessFlag(ProcessOnEventFlags.ArriveStop, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when the device experiences a diagnostics event.
        /// </summary>
        public bool ProcessOnDeviceDiagnostics
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.DeviceDiagnostics); }
            set { this.SetProcessFlag(ProcessOnEventFlags.DeviceDiagnostics, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when a stop has been departed from.
        /// </summary>
        public bool ProcessOnStopDepart
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.DepartStop); }
            set { this.SetProcessFlag(ProcessOnEventFlags.DepartStop, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when a stop has been cancelled.
        /// </summary>
        public bool ProcessOnStopCancel
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.CancelStop); }
            set { this.SetProcessFlag(ProcessOnEventFlags.CancelStop, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when a stop has been resequenced.
        /// </summary>
        public bool ProcessOnStopResequence
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.ResequenceStop); }
            set { this.SetProcessFlag(ProcessOnEventFlags.ResequenceStop, value); }
        }

        /// <summary>
        /// Toggle whether the rule is processed when a vehicle has been flagged as a remote vehicle shutdown.
        /// </summary>
        public bool ProcessOnRemoteVehicleShutdown
        {
            get { return this.HasProcessFlag(ProcessOnEventFlags.RemoteShutdown); }
            set { this.SetProcessFlag(ProcessOnEventFlags.RemoteShutdown, value); }
        }

        /// <summary>
        /// Determines which event flags an exception rule will be created for processing by
        /// </summary>
        [DataMember]
        public ProcessOnEventFlags ProcessActions
        {
            get
            {
                ProcessOnEventFlags result;
                Enum.TryParse<ProcessOnEventFlags>(this.ProcessOnEventFlags_ProcessActions, out result);
                return result;
            }
            set { this.ProcessOnEventFlags_ProcessActions = value.ToString(); }
        }

        private DateTime? _processDateTime;
        /// <summary>
        /// Gets or sets the time when the rule will be processed if ProcessPeriodically is true.
        /// </summary>
        public DateTime? ProcessDateTime
        {
            get
            {
                _processDateTime = DateTimeTool.XsdTimeToDateTime(ProcessTime);
                return _processDateTime;
            }
            set
            {
                if (DateTimeTool.XsdTimeToDateTime(this.ProcessTime) != value)
                {
                    _processDateTime = value;
                    this.ProcessTime = DateTimeTool.DateTimeToXsdTime(value);
                }
            }
        }
        /// <summary>
        /// Gets the string representation of the time when the rule will be processed if ProcessPeriodically is true.
        /// </summary>
        public string ProcessTimeString
        {
            get
            {
                if (this.ProcessDateTime == null)
                    return null;

                return ((DateTime)this.ProcessDateTime).ToString(ProjectResources.HourMinuteStringFormat);
            }
        }

        /// <summary>
        /// Gets the RuleType based on the current RuleType_Type. This property is called Type in the database and web service.
        /// </summary>
        [DataMember]
        public RuleType Type
        {
            get
            {
                RuleType result;
                Enum.TryParse<RuleType>(this.RuleType_Type, out result);
                return result;
            }
            set { this.RuleType_Type = value.ToString(); }
        }

        /// <summary>
        /// Gets the Time Zone based on the current WorldTimeZone_TimeZone.
        /// </summary>
        [DataMember]
        public WorldTimeZone TimeZone
        {
            get
            {
                WorldTimeZone result;
                Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_TimeZone, out result);
                return result;
            }
            set { this.WorldTimeZone_TimeZone = value.ToString(); }
        }

        /// <summary>
        /// Gets the localized string for the Type
        /// </summary>
        public string LocalizedType { get { return Type.ToLocalizedString(); } }

        /// <summary>
        /// Exception rules are visible in all regions by default.
        /// </summary>
        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }

        /// <summary>
        /// Describes the rule by its identifier and, when present, its description.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Description))
                return this.Identifier;

            return string.Format("{0} - {1}", this.Identifier, this.Description);
        }

        private bool HasProcessFlag(ProcessOnEventFlags flag)
        {
            return (this.ProcessActions & flag) == flag;
        }

        private void SetProcessFlag(ProcessOnEventFlags flag, bool value)
        {
            if (value)
                this.ProcessActions |= flag;
            else
                this.ProcessActions &= ~flag;
        }
    }
}
