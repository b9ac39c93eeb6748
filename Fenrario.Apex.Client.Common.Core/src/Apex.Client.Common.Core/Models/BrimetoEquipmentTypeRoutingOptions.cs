namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Models;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class BrimetoEquipmentTypeRoutingOptions : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [OptionalFieldAttribute()]
        private bool AreCopilotSettingsEnabledField;
        
        [OptionalFieldAttribute()]
        private string CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotElevationOptions_ElevationOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotFerriesOptions_FerriesOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotGovSpeedLimitOptions_GovSpeedLimitOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotHazmatOptions_HazmatOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotIntBordersOptions_IntBordersOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotFenraRioworkOptions_FenraRioworkOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotRoutingTypeOptions_RoutingTypeOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotTollRoadsOptions_TollRoadsOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotTruckDimensOptions_TruckDimensOptionsField;
        
        [OptionalFieldAttribute()]
        private string CopilotVehicleTypeOptions_VehicleTypeOptionsField;
        
        [OptionalFieldAttribute()]
        private int ElevationFtValueField;
        
        [OptionalFieldAttribute()]
        private int GovSpeedLimitMPHValueField;
        
        [DataMemberAttribute()]
        public bool AreCopilotSettingsEnabled {
            get {
                return this.AreCopilotSettingsEnabledField;
            }
            set {
                this.AreCopilotSettingsEnabledField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptions {
            get {
                return this.CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptionsField;
            }
            set {
                this.CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotElevationOptions_ElevationOptions {
            get {
                return this.CopilotElevationOptions_ElevationOptionsField;
            }
            set {
                this.CopilotElevationOptions_ElevationOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotFerriesOptions_FerriesOptions {
            get {
                return this.CopilotFerriesOptions_FerriesOptionsField;
            }
            set {
                this.CopilotFerriesOptions_FerriesOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotGovSpeedLimitOptions_GovSpeedLimitOptions {
            get {
                return this.CopilotGovSpeedLimitOptions_GovSpeedLimitOptionsField;
            }
            set {
                this.CopilotGovSpeedLimitOptions_GovSpeedLimitOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotHazmatOptions_HazmatOptions {
            get {
                return this.CopilotHazmatOptions_HazmatOptionsField;
            }
            set {
                this.CopilotHazmatOptions_HazmatOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotIntBordersOptions_IntBordersOptions {
            get {
                return this.CopilotIntBordersOptions_IntBordersOptionsField;
            }
            set {
                this.CopilotIntBordersOptions_IntBordersOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptions {
            get {
                return this.CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptionsField;
            }
            set {
                this.CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotFenraRioworkOptions_FenraRioworkOptions {
            get {
                return this.CopilotFenraRioworkOptions_FenraRioworkOptionsField;
            }
            set {
                this.CopilotFenraRioworkOptions_FenraRioworkOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotRoutingTypeOptions_RoutingTypeOptions {
            get {
                return this.CopilotRoutingTypeOptions_RoutingTypeOptionsField;
            }
            set {
                this.CopilotRoutingTypeOptions_RoutingTypeOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotTollRoadsOptions_TollRoadsOptions {
            get {
                return this.CopilotTollRoadsOptions_TollRoadsOptionsField;
            }
            set {
                this.CopilotTollRoadsOptions_TollRoadsOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotTruckDimensOptions_TruckDimensOptions {
            get {
                return this.CopilotTruckDimensOptions_TruckDimensOptionsField;
            }
            set {
                this.CopilotTruckDimensOptions_TruckDimensOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CopilotVehicleTypeOptions_VehicleTypeOptions {
            get {
                return this.CopilotVehicleTypeOptions_VehicleTypeOptionsField;
            }
            set {
                this.CopilotVehicleTypeOptions_VehicleTypeOptionsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int ElevationFtValue {
            get {
                return this.ElevationFtValueField;
            }
            set {
                this.ElevationFtValueField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int GovSpeedLimitMPHValue {
            get {
                return this.GovSpeedLimitMPHValueField;
            }
            set {
                this.GovSpeedLimitMPHValueField = value;
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions DisplayRestrOnMapOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions();
                Enum.TryParse(this.CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotDisplayRestrOnMapOptions_DisplayRestrOnMapOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions ElevationOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions();
                Enum.TryParse(this.CopilotElevationOptions_ElevationOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotElevationOptions_ElevationOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions FerriesOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions();
                Enum.TryParse(this.CopilotFerriesOptions_FerriesOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotFerriesOptions_FerriesOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions GovSpeedLimitOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions();
                Enum.TryParse(this.CopilotGovSpeedLimitOptions_GovSpeedLimitOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotGovSpeedLimitOptions_GovSpeedLimitOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions HazmatOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions();
                Enum.TryParse(this.CopilotHazmatOptions_HazmatOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotHazmatOptions_HazmatOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions IntBordersOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions();
                Enum.TryParse(this.CopilotIntBordersOptions_IntBordersOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotIntBordersOptions_IntBordersOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions PropaneRestrTunnelsOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions();
                Enum.TryParse(this.CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotPropaneRestrTunnelsOptions_PropaneRestrTunnelsOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions FenraRioworkOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions();
                Enum.TryParse(this.CopilotFenraRioworkOptions_FenraRioworkOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotFenraRioworkOptions_FenraRioworkOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions RoutingTypeOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions();
                Enum.TryParse(this.CopilotRoutingTypeOptions_RoutingTypeOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotRoutingTypeOptions_RoutingTypeOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions TollRoadsOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions();
                Enum.TryParse(this.CopilotTollRoadsOptions_TollRoadsOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotTollRoadsOptions_TollRoadsOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotTruckDimensOptions TruckDimensOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotTruckDimensOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotTruckDimensOptions();
                Enum.TryParse(this.CopilotTruckDimensOptions_TruckDimensOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotTruckDimensOptions_TruckDimensOptions = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions VehicleTypeOptions {
            get {
                BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions enumValue = new BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions();
                Enum.TryParse(this.CopilotVehicleTypeOptions_VehicleTypeOptions, out enumValue);
                return enumValue;
            }
            set {
                this.CopilotVehicleTypeOptions_VehicleTypeOptions = value.ToString();
            }
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotDisplayRestrOnMapOptions {
            
            [EnumMemberAttribute()]
            ShowForProfile = 0,
            
            [EnumMemberAttribute()]
            ShowAll = 1,
            
            [EnumMemberAttribute()]
            HideAll = 2,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotElevationOptions {
            
            [EnumMemberAttribute()]
            Any = 0,
            
            [EnumMemberAttribute()]
            DiscouragedAbove = 1,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotFerriesOptions {
            
            [EnumMemberAttribute()]
            Use = 0,
            
            [EnumMemberAttribute()]
            Avoid = 1,
            
            [EnumMemberAttribute()]
            No = 2,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotGovSpeedLimitOptions {
            
            [EnumMemberAttribute()]
            Disabled = 0,
            
            [EnumMemberAttribute()]
            Enabled = 1,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotHazmatOptions {
            
            [EnumMemberAttribute()]
            None = 0,
            
            [EnumMemberAttribute()]
            General = 1,
            
            [EnumMemberAttribute()]
            Explosives = 2,
            
            [EnumMemberAttribute()]
            Inhalants = 3,
            
            [EnumMemberAttribute()]
            Radioactive = 4,
            
            [EnumMemberAttribute()]
            Caustic = 5,
            
            [EnumMemberAttribute()]
            Flammable = 6,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotIntBordersOptions {
            
            [EnumMemberAttribute()]
            Open = 0,
            
            [EnumMemberAttribute()]
            Closed = 1,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotPropaneRestrTunnelsOptions {
            
            [EnumMemberAttribute()]
            Use = 0,
            
            [EnumMemberAttribute()]
            Avoid = 1,
            
            [EnumMemberAttribute()]
            No = 2,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotFenraRioworkOptions {
            
            [EnumMemberAttribute()]
            None = 0,
            
            [EnumMemberAttribute()]
            StateAndNational = 1,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotRoutingTypeOptions {
            
            [EnumMemberAttribute()]
            Practical = 0,
            
            [EnumMemberAttribute()]
            Shortest = 1,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotTollRoadsOptions {
            
            [EnumMemberAttribute()]
            Use = 0,
            
            [EnumMemberAttribute()]
            AvoidIfPossible = 1,
            
            [EnumMemberAttribute()]
            AlwaysAvoid = 2,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotTruckDimensOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotTruckDimensOptions {
            
            [EnumMemberAttribute()]
            NoRestrictions = 0,
            
            [EnumMemberAttribute()]
            FourtyEightFootSemiTrlr = 1,
            
            [EnumMemberAttribute()]
            FiftyThreeFootTrlrTwins = 2,
            
            [EnumMemberAttribute()]
            TwentyEightFootDoubleTrlrs = 3,
            
            [EnumMemberAttribute()]
            FourtyFootStraightTruck = 4,
            
            [EnumMemberAttribute()]
            CustomSize = 5,
        }
        
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CopilotVehicleTypeOptions {
            
            [EnumMemberAttribute()]
            HeavyDuty = 0,
            
            [EnumMemberAttribute()]
            MediumDuty = 1,
            
            [EnumMemberAttribute()]
            LightDuty = 2,
            
            [EnumMemberAttribute()]
            Auto = 3,
            
            [EnumMemberAttribute()]
            Truck = 4,
            
            [EnumMemberAttribute()]
            Bus = 5,
            
            [EnumMemberAttribute()]
            AutoVanOrPickup = 6,
        }
    }
}
