using Fenrario.Base.Measurement;
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NavAppStateChangedResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NavAppStateChangedResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private bool isRunningField;

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public bool IsRunning {
            get {
                return this.isRunningField;
            }

            set {
                this.isRunningField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NavRecalculationResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NavRecalculationResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> calculationDurationField;

        [OptionalField()]
        private NavRecalculationCalculatorOptions calculatorOptionsField;

        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private Coordinate destinationCoordinateField;

        [OptionalField()]
        private Distance detourDistanceField;

        [OptionalField()]
        private string navRecalculationReason_NavRecalculationReasonField;

        [OptionalField()]
        private Distance remainingDistanceField;

        [OptionalField()]
        private System.Nullable<System.TimeSpan> remainingDurationField;

        [OptionalField()]
        private NavRecalculationVehicleOptions vehicleOptionsField;

        [DataMember()]
        public System.Nullable<System.TimeSpan> CalculationDuration {
            get {
                return this.calculationDurationField;
            }

            set {
                this.calculationDurationField = value;
            }
        }

        [DataMember()]
        public NavRecalculationCalculatorOptions CalculatorOptions {
            get {
                return this.calculatorOptionsField;
            }

            set {
                this.calculatorOptionsField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public Coordinate DestinationCoordinate {
            get {
                return this.destinationCoordinateField;
            }

            set {
                this.destinationCoordinateField = value;
            }
        }

        [DataMember()]
        public Distance DetourDistance {
            get {
                return this.detourDistanceField;
            }

            set {
                this.detourDistanceField = value;
            }
        }

        [DataMember()]
		public string NavRecalculationReason_NavRecalculationReason {
            get {
                return this.navRecalculationReason_NavRecalculationReasonField;
            }
            set {
                this.navRecalculationReason_NavRecalculationReasonField = value;
            }
        }

        [DataMember()]
        public Distance RemainingDistance {
            get {
                return this.remainingDistanceField;
            }

            set {
                this.remainingDistanceField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.TimeSpan> RemainingDuration {
            get {
                return this.remainingDurationField;
            }

            set {
                this.remainingDurationField = value;
            }
        }

        [DataMember()]
        public NavRecalculationVehicleOptions VehicleOptions {
            get {
                return this.vehicleOptionsField;
            }

            set {
                this.vehicleOptionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NavCancellationResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NavCancellationResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private Coordinate coordinateField;

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="HarshDrivingResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class HarshDrivingResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private System.Nullable<double> forwardGForceField;

        [OptionalField()]
        private Speed gPSSpeedField;

        [OptionalField()]
        private string harshDrivingIncidentType_IncidentField;

        [OptionalField()]
        private System.Nullable<double> lateralGForceField;

        [OptionalField()]
        private System.Nullable<double> verticalGForceField;

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> ForwardGForce {
            get {
                return this.forwardGForceField;
            }

            set {
                this.forwardGForceField = value;
            }
        }

        [DataMember()]
        public Speed GPSSpeed {
            get {
                return this.gPSSpeedField;
            }

            set {
                this.gPSSpeedField = value;
            }
        }

        [DataMember()]
		public string HarshDrivingIncidentType_Incident {
            get {
                return this.harshDrivingIncidentType_IncidentField;
            }
            set {
                this.harshDrivingIncidentType_IncidentField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> LateralGForce {
            get {
                return this.lateralGForceField;
            }

            set {
                this.lateralGForceField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> VerticalGForce {
            get {
                return this.verticalGForceField;
            }

            set {
                this.verticalGForceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="PositionResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class PositionResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private bool bearingSpecifiedField;

        [OptionalField()]
        private string compassDirection_BearingField;

        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private bool movingField;

        [OptionalField()]
        private Speed speedField;

        [DataMember()]
        public bool BearingSpecified {
            get {
                return this.bearingSpecifiedField;
            }

            set {
                this.bearingSpecifiedField = value;
            }
        }

        [DataMember()]
		public string CompassDirection_Bearing {
            get {
                return this.compassDirection_BearingField;
            }
            set {
                this.compassDirection_BearingField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public bool Moving {
            get {
                return this.movingField;
            }

            set {
                this.movingField = value;
            }
        }

        [DataMember()]
        public Speed Speed {
            get {
                return this.speedField;
            }

            set {
                this.speedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="StationaryResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class StationaryResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private bool completeField;

        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private System.DateTime endTimestampField;

        [OptionalField()]
        private string stationaryTriggerType_TriggerField;

        [DataMember()]
        public bool Complete {
            get {
                return this.completeField;
            }

            set {
                this.completeField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public System.DateTime EndTimestamp {
            get {
                return this.endTimestampField;
            }

            set {
                this.endTimestampField = value;
            }
        }

        [DataMember()]
		public string StationaryTriggerType_Trigger {
            get {
                return this.stationaryTriggerType_TriggerField;
            }
            set {
                this.stationaryTriggerType_TriggerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="IdlingResourceEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class IdlingResourceEvent : ResourceEvent {
        
        [OptionalField()]
        private bool completeField;

        [OptionalField()]
        private Coordinate coordinateField;

        [OptionalField()]
        private System.DateTime endTimestampField;

        [OptionalField()]
        private string fuelDataSource_FuelDataSourceField;

        [OptionalField()]
        private LiquidVolume fuelUsedField;

        [OptionalField()]
        private double fuelUsedCostField;

        [DataMember()]
        public bool Complete {
            get {
                return this.completeField;
            }

            set {
                this.completeField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate {
            get {
                return this.coordinateField;
            }

            set {
                this.coordinateField = value;
            }
        }

        [DataMember()]
        public System.DateTime EndTimestamp {
            get {
                return this.endTimestampField;
            }

            set {
                this.endTimestampField = value;
            }
        }

        [DataMember()]
        public string FuelDataSource_FuelDataSource {
            get {
                return this.fuelDataSource_FuelDataSourceField;
            }

            set {
                this.fuelDataSource_FuelDataSourceField = value;
            }
        }

        [DataMember()]
        public LiquidVolume FuelUsed {
            get {
                return this.fuelUsedField;
            }

            set {
                this.fuelUsedField = value;
            }
        }

        [DataMember()]
        public double FuelUsedCost {
            get {
                return this.fuelUsedCostField;
            }

            set {
                this.fuelUsedCostField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="PersonName", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class PersonName : ImmutableObject {
        
        [OptionalField()]
        private string firstField;

        [OptionalField()]
        private string lastField;

        [OptionalField()]
        private string middleField;

        [DataMember()]
        public string First {
            get {
                return this.firstField;
            }

            set {
                this.firstField = value;
            }
        }

        [DataMember()]
        public string Last {
            get {
                return this.lastField;
            }

            set {
                this.lastField = value;
            }
        }

        [DataMember()]
        public string Middle {
            get {
                return this.middleField;
            }

            set {
                this.middleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="QualityPairedDateTime", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class QualityPairedDateTime : ImmutableObject {
        
        [OptionalField()]
        private string dataQuality_QualityField;

        [OptionalField()]
        private System.DateTime valueField;

        [DataMember()]
        public string DataQuality_Quality {
            get {
                return this.dataQuality_QualityField;
            }

            set {
                this.dataQuality_QualityField = value;
            }
        }

        [DataMember()]
        public System.DateTime Value {
            get {
                return this.valueField;
            }

            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="QualityPairedDistance", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class QualityPairedDistance : ImmutableObject {
        
        [OptionalField()]
        private string dataQuality_QualityField;

        [OptionalField()]
        private Distance valueField;

        [DataMember()]
        public string DataQuality_Quality {
            get {
                return this.dataQuality_QualityField;
            }

            set {
                this.dataQuality_QualityField = value;
            }
        }

        [DataMember()]
        public Distance Value {
            get {
                return this.valueField;
            }

            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="MapDataInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MapDataInfo : ImmutableObject {
        
        [OptionalField()]
        private System.DateTime buildDateTimeField;

        [OptionalField()]
        private string descriptionField;

        [OptionalField()]
        private int majorVersionField;

        [OptionalField()]
        private int minorVersionField;

        [OptionalField()]
        private int schemaVersionField;

        [OptionalField()]
        private string vendorField;

        [OptionalField()]
        private string vendorVersionField;

        [DataMember()]
        public System.DateTime BuildDateTime {
            get {
                return this.buildDateTimeField;
            }

            set {
                this.buildDateTimeField = value;
            }
        }

        [DataMember()]
        public string Description {
            get {
                return this.descriptionField;
            }

            set {
                this.descriptionField = value;
            }
        }

        [DataMember()]
        public int MajorVersion {
            get {
                return this.majorVersionField;
            }

            set {
                this.majorVersionField = value;
            }
        }

        [DataMember()]
        public int MinorVersion {
            get {
                return this.minorVersionField;
            }

            set {
                this.minorVersionField = value;
            }
        }

        [DataMember()]
        public int SchemaVersion {
            get {
                return this.schemaVersionField;
            }

            set {
                this.schemaVersionField = value;
            }
        }

        [DataMember()]
        public string Vendor {
            get {
                return this.vendorField;
            }

            set {
                this.vendorField = value;
            }
        }

        [DataMember()]
        public string VendorVersion {
            get {
                return this.vendorVersionField;
            }

            set {
                this.vendorVersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="GeocodeResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class GeocodeResult : ImmutableObject {
        
        [OptionalField()]
        private string geocodeAttentionReason_AttentionReasonField;

        [OptionalField()]
        private double geocodingTimeField;

        [OptionalField()]
        private GeocodeCandidate[] resultsField;

        [DataMember()]
        public string GeocodeAttentionReason_AttentionReason {
            get {
                return this.geocodeAttentionReason_AttentionReasonField;
            }

            set {
                this.geocodeAttentionReason_AttentionReasonField = value;
            }
        }

        [DataMember()]
        public double GeocodingTime {
            get {
                return this.geocodingTimeField;
            }

            set {
                this.geocodingTimeField = value;
            }
        }

        [DataMember()]
        public GeocodeCandidate[] Results {
            get {
                return this.resultsField;
            }

            set {
                this.resultsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NetworkArcEndpointID", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NetworkArcEndpointID : ImmutableObject {
        
        [OptionalField()]
        private long valueField;

        [DataMember()]
        public long Value {
            get {
                return this.valueField;
            }

            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NetworkInstanceID", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NetworkInstanceID : ImmutableObject {
        
        [OptionalField()]
        private NetworkID identifierField;

        [OptionalField()]
        private int versionField;

        [DataMember()]
        public NetworkID Identifier {
            get {
                return this.identifierField;
            }

            set {
                this.identifierField = value;
            }
        }

        [DataMember()]
        public int Version {
            get {
                return this.versionField;
            }

            set {
                this.versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="NetworkSpeedModifier", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class NetworkSpeedModifier : ImmutableObject {
        
        [OptionalField()]
        private bool isRelativeField;

        [OptionalField()]
        private double percentageField;

        [OptionalField()]
        private Speed speedField;

        [DataMember()]
        public bool IsRelative {
            get {
                return this.isRelativeField;
            }

            set {
                this.isRelativeField = value;
            }
        }

        [DataMember()]
        public double Percentage {
            get {
                return this.percentageField;
            }

            set {
                this.percentageField = value;
            }
        }

        [DataMember()]
        public Speed Speed {
            get {
                return this.speedField;
            }

            set {
                this.speedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="PointPath", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class PointPath : ImmutableObject {
        
        [OptionalField()]
        private Coordinate[] pointsField;

        [DataMember()]
        public Coordinate[] Points {
            get {
                return this.pointsField;
            }

            set {
                this.pointsField = value;
            }
        }
    }
}

#pragma warning restore 1591
