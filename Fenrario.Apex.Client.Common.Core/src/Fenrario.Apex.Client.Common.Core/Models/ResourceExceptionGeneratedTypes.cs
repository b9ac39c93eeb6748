using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A Restricted Operating Window Violation was discovered on one or more Vehicles
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class RestrictedEquipmentHoursDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private bool IsOriginDepartureViolationField;
        
        /// <summary>
        /// This field indicates if the violation was detected on the origin departure
        /// </summary>
        [DataMember()]
        public bool IsOriginDepartureViolation
        {
            get
            {
                return this.IsOriginDepartureViolationField;
            }
            set
            {
                if ((this.IsOriginDepartureViolationField.Equals(value) != true))
                {
                    this.IsOriginDepartureViolationField = value;
                }
            }
        }
        
        [OptionalField()]
        private bool IsViolationActiveField;
        
        /// <summary>
        /// A flags that shows if this violation is currently active (danger / warning / etc...)
        /// </summary>
        [DataMember()]
        public bool IsViolationActive
        {
            get
            {
                return this.IsViolationActiveField;
            }
            set
            {
                if ((this.IsViolationActiveField.Equals(value) != true))
                {
                    this.IsViolationActiveField = value;
                }
            }
        }
        
        [OptionalField()]
        private string RestrictedEquipmentHoursType_TypeField;
        
        /// <summary>
        /// Restricted Equipment Hours type
        /// </summary>
        [DataMember()]
        public string RestrictedEquipmentHoursType_Type
        {
            get
            {
                return this.RestrictedEquipmentHoursType_TypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RestrictedEquipmentHoursType_TypeField, value) != true))
                {
                    this.RestrictedEquipmentHoursType_TypeField = value;
                }
            }
        }
        
        [OptionalField()]
        private string ViolatedDepotDescriptionField;
        
        /// <summary>
        /// The local depot open/close description that was violated
        /// </summary>
        [DataMember()]
        public string ViolatedDepotDescription
        {
            get
            {
                return this.ViolatedDepotDescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ViolatedDepotDescriptionField, value) != true))
                {
                    this.ViolatedDepotDescriptionField = value;
                }
            }
        }
        
        [OptionalField()]
        private string ViolatedDepotIdentifierField;
        
        /// <summary>
        /// The identifier for the violated depot
        /// </summary>
        [DataMember()]
        public string ViolatedDepotIdentifier
        {
            get
            {
                return this.ViolatedDepotIdentifierField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ViolatedDepotIdentifierField, value) != true))
                {
                    this.ViolatedDepotIdentifierField = value;
                }
            }
        }
        
        [OptionalField()]
        private DailyTimePeriod ViolatedDepotOpenCloseWindowField;
        
        /// <summary>
        /// The daily period the violated depot was open
        /// </summary>
        [DataMember()]
        public DailyTimePeriod ViolatedDepotOpenCloseWindow
        {
            get
            {
                return this.ViolatedDepotOpenCloseWindowField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ViolatedDepotOpenCloseWindowField, value) != true))
                {
                    this.ViolatedDepotOpenCloseWindowField = value;
                }
            }
        }
        
        [OptionalField()]
        private DailyTimePeriod ViolatedRegionRestrictedOperatingTimesField;
        
        /// <summary>
        /// This value represents the time period the region allows operations
        /// </summary>
        [DataMember()]
        public DailyTimePeriod ViolatedRegionRestrictedOperatingTimes
        {
            get
            {
                return this.ViolatedRegionRestrictedOperatingTimesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ViolatedRegionRestrictedOperatingTimesField, value) != true))
                {
                    this.ViolatedRegionRestrictedOperatingTimesField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.DateTime ViolationTimestampField;
        
        /// <summary>
        /// This value represents the timestamp the rule determined the violation
        /// </summary>
        [DataMember()]
        public System.DateTime ViolationTimestamp
        {
            get
            {
                return this.ViolationTimestampField;
            }
            set
            {
                if ((this.ViolationTimestampField.Equals(value) != true))
                {
                    this.ViolationTimestampField = value;
                }
            }
        }

        /// <summary>
        /// The enum, parsed from the generated type.
        /// </summary>
        [DataMember()]
        public RestrictedEquipmentHoursType Type
        {
            get
            {
                Enum.TryParse(RestrictedEquipmentHoursType_Type, out RestrictedEquipmentHoursType result);
                return result;
            }
            set
            {
                RestrictedEquipmentHoursType_Type = value.ToString();
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class RestrictedLocationDescriptor : ResourceExceptionSpecialDescriptor
    {
    }
    
    /// <summary>
    /// A low battery condition detected on an attached device such as an ECM
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class DeviceLowBatteryDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private BatteryState BatteryStateField;
        
        /// <summary>
        /// The state of the battery on the device
        /// </summary>
        [DataMember()]
        public BatteryState BatteryState
        {
            get
            {
                return this.BatteryStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BatteryStateField, value) != true))
                {
                    this.BatteryStateField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Describes the state of a battery on an external device
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class BatteryState : DataTransferObject {
        
        [OptionalField()]
        private string ChargingStatus_ChargingStatusField;
        
        /// <summary>
        /// The charging status of the battery
        /// </summary>
        [DataMember()]
        public string ChargingStatus_ChargingStatus {
            get {
                return this.ChargingStatus_ChargingStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargingStatus_ChargingStatusField, value) != true)) {
                    this.ChargingStatus_ChargingStatusField = value;
                }
            }
        }
        
        [OptionalField()]
        private Nullable<double> LevelField;
        
        /// <summary>
        /// The battery level of the battery
        /// </summary>
        [DataMember()]
        public Nullable<double> Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                }
            }
        }

        /// <summary>
        /// The enum, parsed from the generated type.
        /// </summary>
        [DataMember()]
        public ChargingStatus ChargingStatus
        {
            get
            {
                Enum.TryParse(ChargingStatus_ChargingStatus, out ChargingStatus result);
                return result;
            }
            set
            {
                ChargingStatus_ChargingStatus = value.ToString();
            }
        }
    }

    /// <summary>
    /// Violation for excessive (too long) idling event
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class ExcessiveIdlingDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private string FuelDataSource_IdlingFuelDataSourceField;
        
        /// <summary>
        /// Data source for Idling Fuel Used
        /// </summary>
        [DataMember()]
        public string FuelDataSource_IdlingFuelDataSource
        {
            get
            {
                return this.FuelDataSource_IdlingFuelDataSourceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FuelDataSource_IdlingFuelDataSourceField, value) != true))
                {
                    this.FuelDataSource_IdlingFuelDataSourceField = value;
                }
            }
        }
        
        [OptionalField()]
        private LiquidVolume FuelUsedIdlingField;
        
        /// <summary>
        /// Fuel consumption while idling
        /// </summary>
        [DataMember()]
        public LiquidVolume FuelUsedIdling
        {
            get
            {
                return this.FuelUsedIdlingField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FuelUsedIdlingField, value) != true))
                {
                    this.FuelUsedIdlingField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan IdlingDurationField;
        
        /// <summary>
        /// Duration of the excessive idling event
        /// </summary>
        [DataMember()]
        public System.TimeSpan IdlingDuration
        {
            get
            {
                return this.IdlingDurationField;
            }
            set
            {
                if ((this.IdlingDurationField.Equals(value) != true))
                {
                    this.IdlingDurationField = value;
                }
            }
        }
        
        [OptionalField()]
        private double IdlingFuelUsedCostField;
        
        /// <summary>
        /// Cost of the fuel used in idling
        /// </summary>
        [DataMember()]
        public double IdlingFuelUsedCost
        {
            get
            {
                return this.IdlingFuelUsedCostField;
            }
            set
            {
                if ((this.IdlingFuelUsedCostField.Equals(value) != true))
                {
                    this.IdlingFuelUsedCostField = value;
                }
            }
        }

        /// <summary>
        /// The enum, parsed from the generated type.
        /// </summary>
        [DataMember()]
        public FuelDataSource IdlingFuelDataSource
        {
            get
            {
                Enum.TryParse(FuelDataSource_IdlingFuelDataSource, out FuelDataSource result);
                return result;
            }
            set
            {
                FuelDataSource_IdlingFuelDataSource = value.ToString();
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class ProjectedServiceWindowDeviationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private ServiceableStopOpenCloseDetail[] OpenCloseDetailsField;
        
        [DataMember()]
        public ServiceableStopOpenCloseDetail[] OpenCloseDetails
        {
            get
            {
                return this.OpenCloseDetailsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OpenCloseDetailsField, value) != true))
                {
                    this.OpenCloseDetailsField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.DateTime ProjectedDepartureTimeField;
        
        [DataMember()]
        public System.DateTime ProjectedDepartureTime
        {
            get
            {
                return this.ProjectedDepartureTimeField;
            }
            set
            {
                if ((this.ProjectedDepartureTimeField.Equals(value) != true))
                {
                    this.ProjectedDepartureTimeField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.DateTime ProjectedServiceStartTimeField;
        
        [DataMember()]
        public System.DateTime ProjectedServiceStartTime
        {
            get
            {
                return this.ProjectedServiceStartTimeField;
            }
            set
            {
                if ((this.ProjectedServiceStartTimeField.Equals(value) != true))
                {
                    this.ProjectedServiceStartTimeField = value;
                }
            }
        }
        
        [OptionalField()]
        private ServiceableStopServiceWindowDetail[] ServiceWindowDetailsField;
        
        [DataMember()]
        public ServiceableStopServiceWindowDetail[] ServiceWindowDetails
        {
            get
            {
                return this.ServiceWindowDetailsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ServiceWindowDetailsField, value) != true))
                {
                    this.ServiceWindowDetailsField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class ServiceableStopServiceTimeDeviationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private System.TimeSpan TotalPlannedServiceTimeField;
        
        [DataMember()]
        public System.TimeSpan TotalPlannedServiceTime
        {
            get
            {
                return this.TotalPlannedServiceTimeField;
            }
            set
            {
                if ((this.TotalPlannedServiceTimeField.Equals(value) != true))
                {
                    this.TotalPlannedServiceTimeField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan TotalServiceTimeField;
        
        [DataMember()]
        public System.TimeSpan TotalServiceTime
        {
            get
            {
                return this.TotalServiceTimeField;
            }
            set
            {
                if ((this.TotalServiceTimeField.Equals(value) != true))
                {
                    this.TotalServiceTimeField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan TotalServiceTimeVarianceField;
        
        [DataMember()]
        public System.TimeSpan TotalServiceTimeVariance
        {
            get
            {
                return this.TotalServiceTimeVarianceField;
            }
            set
            {
                if ((this.TotalServiceTimeVarianceField.Equals(value) != true))
                {
                    this.TotalServiceTimeVarianceField = value;
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class GpsDistanceToLocationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Distance DistanceToLocationField;
        
        [DataMember()]
        public Distance DistanceToLocation
        {
            get
            {
                return this.DistanceToLocationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DistanceToLocationField, value) != true))
                {
                    this.DistanceToLocationField = value;
                }
            }
        }
        
        [OptionalField()]
        private long ViolatedLocationEntityKeyField;
        
        [DataMember()]
        public long ViolatedLocationEntityKey
        {
            get
            {
                return this.ViolatedLocationEntityKeyField;
            }
            set
            {
                if ((this.ViolatedLocationEntityKeyField.Equals(value) != true))
                {
                    this.ViolatedLocationEntityKeyField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class GpsGapDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Distance DistanceWithoutGpsField;
        
        [DataMember()]
        public Distance DistanceWithoutGps
        {
            get
            {
                return this.DistanceWithoutGpsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DistanceWithoutGpsField, value) != true))
                {
                    this.DistanceWithoutGpsField = value;
                }
            }
        }
    }
    
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class OffPlannedCompleteTimeDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private System.TimeSpan OffPlannedTimeField;
        
        [DataMember()]
        public System.TimeSpan OffPlannedTime
        {
            get
            {
                return this.OffPlannedTimeField;
            }
            set
            {
                if ((this.OffPlannedTimeField.Equals(value) != true))
                {
                    this.OffPlannedTimeField = value;
                }
            }
        }
    }
    
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class OutOfBoundsArriveDepartDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Distance DistanceFromStopField;
        
        [DataMember()]
        public Distance DistanceFromStop
        {
            get
            {
                return this.DistanceFromStopField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DistanceFromStopField, value) != true))
                {
                    this.DistanceFromStopField = value;
                }
            }
        }
    }
    
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class OutOfContactDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private System.TimeSpan DurationField;
        
        [DataMember()]
        public System.TimeSpan Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                if ((this.DurationField.Equals(value) != true))
                {
                    this.DurationField = value;
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class RoutePathDeviationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Coordinate EndDeviationPointField;
        
        [DataMember()]
        public Coordinate EndDeviationPoint
        {
            get
            {
                return this.EndDeviationPointField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EndDeviationPointField, value) != true))
                {
                    this.EndDeviationPointField = value;
                }
            }
        }
        
        [OptionalField()]
        private Nullable<System.DateTime> EndDeviationTimestampField;
        
        [DataMember()]
        public Nullable<System.DateTime> EndDeviationTimestamp
        {
            get
            {
                return this.EndDeviationTimestampField;
            }
            set
            {
                if ((this.EndDeviationTimestampField.Equals(value) != true))
                {
                    this.EndDeviationTimestampField = value;
                }
            }
        }
        
        [OptionalField()]
        private Distance MaxDeviatedDistanceField;
        
        [DataMember()]
        public Distance MaxDeviatedDistance
        {
            get
            {
                return this.MaxDeviatedDistanceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MaxDeviatedDistanceField, value) != true))
                {
                    this.MaxDeviatedDistanceField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan TimeInDeviationField;
        
        [DataMember()]
        public System.TimeSpan TimeInDeviation
        {
            get
            {
                return this.TimeInDeviationField;
            }
            set
            {
                if ((this.TimeInDeviationField.Equals(value) != true))
                {
                    this.TimeInDeviationField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class SpeedViolationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Speed AllowedSpeedField;
        
        [DataMember()]
        public Speed AllowedSpeed
        {
            get
            {
                return this.AllowedSpeedField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AllowedSpeedField, value) != true))
                {
                    this.AllowedSpeedField = value;
                }
            }
        }
        
        [OptionalField()]
        private Distance DistanceField;
        
        [DataMember()]
        public Distance Distance
        {
            get
            {
                return this.DistanceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DistanceField, value) != true))
                {
                    this.DistanceField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan DurationField;
        
        [DataMember()]
        public System.TimeSpan Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                if ((this.DurationField.Equals(value) != true))
                {
                    this.DurationField = value;
                }
            }
        }
        
        [OptionalField()]
        private Speed MaxViolatingSpeedField;
        
        [DataMember()]
        public Speed MaxViolatingSpeed
        {
            get
            {
                return this.MaxViolatingSpeedField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MaxViolatingSpeedField, value) != true))
                {
                    this.MaxViolatingSpeedField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class StationaryResourceDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private System.TimeSpan DurationField;
        
        [DataMember()]
        public System.TimeSpan Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                if ((this.DurationField.Equals(value) != true))
                {
                    this.DurationField = value;
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class UnplannedStopDistanceToLocationDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Distance DistanceToLocationField;
        
        [DataMember()]
        public Distance DistanceToLocation
        {
            get
            {
                return this.DistanceToLocationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DistanceToLocationField, value) != true))
                {
                    this.DistanceToLocationField = value;
                }
            }
        }
        
        [OptionalField()]
        private System.TimeSpan DurationField;
        
        [DataMember()]
        public System.TimeSpan Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                if ((this.DurationField.Equals(value) != true))
                {
                    this.DurationField = value;
                }
            }
        }
        
        [OptionalField()]
        private long ViolatedLocationEntityKeyField;
        
        [DataMember()]
        public long ViolatedLocationEntityKey
        {
            get
            {
                return this.ViolatedLocationEntityKeyField;
            }
            set
            {
                if ((this.ViolatedLocationEntityKeyField.Equals(value) != true))
                {
                    this.ViolatedLocationEntityKeyField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    [KnownType(typeof(HarshAccelerationDescriptor))]
    [KnownType(typeof(HarshBrakingDescriptor))]
    [KnownType(typeof(HarshCorneringDescriptor))]
    public class HarshDrivingingDescriptor : ResourceExceptionSpecialDescriptor
    {
        
        [OptionalField()]
        private Nullable<double> ForwardGForceField;
        
        [DataMember()]
        public Nullable<double> ForwardGForce
        {
            get
            {
                return this.ForwardGForceField;
            }
            set
            {
                if ((this.ForwardGForceField.Equals(value) != true))
                {
                    this.ForwardGForceField = value;
                }
            }
        }
        
        [OptionalField()]
        private Speed GPSSpeedField;
        
        /// <summary>
        /// The speed at the time of the harsh driving event
        /// </summary>
        [DataMember()]
        public Speed GPSSpeed
        {
            get
            {
                return this.GPSSpeedField;
            }
            set
            {
                if ((object.ReferenceEquals(this.GPSSpeedField, value) != true))
                {
                    this.GPSSpeedField = value;
                }
            }
        }
        
        [OptionalField()]
        private bool IsEuroEnvironmentField;
        
        /// <summary>
        /// Defines whether or not harsh driving was recorded in Euro environment
        /// </summary>
        [DataMember()]
        public bool IsEuroEnvironment
        {
            get
            {
                return this.IsEuroEnvironmentField;
            }
            set
            {
                if ((this.IsEuroEnvironmentField.Equals(value) != true))
                {
                    this.IsEuroEnvironmentField = value;
                }
            }
        }
        
        [OptionalField()]
        private Nullable<double> LateralGForceField;
        
        [DataMember()]
        public Nullable<double> LateralGForce
        {
            get
            {
                return this.LateralGForceField;
            }
            set
            {
                if ((this.LateralGForceField.Equals(value) != true))
                {
                    this.LateralGForceField = value;
                }
            }
        }
        
        [OptionalField()]
        private Nullable<double> VerticalGForceField;
        
        [DataMember()]
        public Nullable<double> VerticalGForce
        {
            get
            {
                return this.VerticalGForceField;
            }
            set
            {
                if ((this.VerticalGForceField.Equals(value) != true))
                {
                    this.VerticalGForceField = value;
                }
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class HarshAccelerationDescriptor : HarshDrivingingDescriptor
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class HarshBrakingDescriptor : HarshDrivingingDescriptor
    {
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    public class HarshCorneringDescriptor : HarshDrivingingDescriptor
    {
    }
}
