#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    /// <summary>
    /// There are no comments for RouteCosts in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteCosts", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteCosts : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DistanceCost AverageCostPerDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AverageCostPerQuantitySize1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AverageCostPerQuantitySize2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AverageCostPerQuantitySize3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AverageCostPerStopField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DistanceCost AveragePlannedCostPerDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<double> TollCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalEquipmentCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalEquipmentDistanceCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalEquipmentFixedCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalEquipmentTimeCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<double> TotalTollCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerDistanceCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerFixedCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerHourlyCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerOvertimeCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerPerQuantityCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWorkerStopCostField;

        /// <summary>
        /// There are no comments for AverageCostPerDistance in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DistanceCost AverageCostPerDistance {
            get {
                return this.AverageCostPerDistanceField;
            }
            set {
                this.AverageCostPerDistanceField = value;
            }
        }

        /// <summary>
        /// There are no comments for AverageCostPerQuantitySize1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AverageCostPerQuantitySize1 {
            get {
                return this.AverageCostPerQuantitySize1Field;
            }
            set {
                this.AverageCostPerQuantitySize1Field = value;
            }
        }

        /// <summary>
        /// There are no comments for AverageCostPerQuantitySize2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AverageCostPerQuantitySize2 {
            get {
                return this.AverageCostPerQuantitySize2Field;
            }
            set {
                this.AverageCostPerQuantitySize2Field = value;
            }
        }

        /// <summary>
        /// There are no comments for AverageCostPerQuantitySize3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AverageCostPerQuantitySize3 {
            get {
                return this.AverageCostPerQuantitySize3Field;
            }
            set {
                this.AverageCostPerQuantitySize3Field = value;
            }
        }

        /// <summary>
        /// There are no comments for AverageCostPerStop in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AverageCostPerStop {
            get {
                return this.AverageCostPerStopField;
            }
            set {
                this.AverageCostPerStopField = value;
            }
        }

        /// <summary>
        /// There are no comments for AveragePlannedCostPerDistance in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DistanceCost AveragePlannedCostPerDistance {
            get {
                return this.AveragePlannedCostPerDistanceField;
            }
            set {
                this.AveragePlannedCostPerDistanceField = value;
            }
        }

        /// <summary>
        /// There are no comments for TollCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> TollCost {
            get {
                return this.TollCostField;
            }
            set {
                this.TollCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalCost {
            get {
                return this.TotalCostField;
            }
            set {
                this.TotalCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalEquipmentCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalEquipmentCost {
            get {
                return this.TotalEquipmentCostField;
            }
            set {
                this.TotalEquipmentCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalEquipmentDistanceCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalEquipmentDistanceCost {
            get {
                return this.TotalEquipmentDistanceCostField;
            }
            set {
                this.TotalEquipmentDistanceCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalEquipmentFixedCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalEquipmentFixedCost {
            get {
                return this.TotalEquipmentFixedCostField;
            }
            set {
                this.TotalEquipmentFixedCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalEquipmentTimeCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalEquipmentTimeCost {
            get {
                return this.TotalEquipmentTimeCostField;
            }
            set {
                this.TotalEquipmentTimeCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalTollCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> TotalTollCost {
            get {
                return this.TotalTollCostField;
            }
            set {
                this.TotalTollCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerCost {
            get {
                return this.TotalWorkerCostField;
            }
            set {
                this.TotalWorkerCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerDistanceCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerDistanceCost {
            get {
                return this.TotalWorkerDistanceCostField;
            }
            set {
                this.TotalWorkerDistanceCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerFixedCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerFixedCost {
            get {
                return this.TotalWorkerFixedCostField;
            }
            set {
                this.TotalWorkerFixedCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerHourlyCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerHourlyCost {
            get {
                return this.TotalWorkerHourlyCostField;
            }
            set {
                this.TotalWorkerHourlyCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerOvertimeCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerOvertimeCost {
            get {
                return this.TotalWorkerOvertimeCostField;
            }
            set {
                this.TotalWorkerOvertimeCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerPerQuantityCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerPerQuantityCost {
            get {
                return this.TotalWorkerPerQuantityCostField;
            }
            set {
                this.TotalWorkerPerQuantityCostField = value;
            }
        }

        /// <summary>
        /// There are no comments for TotalWorkerStopCost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWorkerStopCost {
            get {
                return this.TotalWorkerStopCostField;
            }
            set {
                this.TotalWorkerStopCostField = value;
            }
        }
    }
    
    /// <summary>
    /// Corresponds to a Equipment that is assigned to a Route
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteEquipmentBase", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteEquipment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteEquipmentType))]
    public class RouteEquipmentBase : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BeginAtStopEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EndAtStopEntityKeyField;

        /// <summary>
        /// There are no comments for BeginAtStopEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BeginAtStopEntityKey {
            get {
                return this.BeginAtStopEntityKeyField;
            }
            set {
                this.BeginAtStopEntityKeyField = value;
            }
        }

        /// <summary>
        /// There are no comments for EndAtStopEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EndAtStopEntityKey {
            get {
                return this.EndAtStopEntityKeyField;
            }
            set {
                this.EndAtStopEntityKeyField = value;
            }
        }
    }
    
    /// <summary>
    /// Corresponds to a Equipment that is assigned to a Route
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteEquipment", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteEquipment : Fenrario.Apex.Client.Common.Core.Models.RouteEquipmentBase {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AcceleratorState_EquipmentAcceleratorStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentTypeEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeIsPowerUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionKillSwitchState_EquipmentIgnitionKillSwitchStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotionState_LastKnownMotionStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PanicButtonState_EquipmentPanicButtonStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteShutdownState_EquipmentRemoteShutdownStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TelematicsDeviceEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDeviceHasDeRateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsDeviceHasKillSwitchField;

        /// <summary>
        /// There are no comments for AcceleratorState_EquipmentAcceleratorState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AcceleratorState_EquipmentAcceleratorState {
            get {
                return this.AcceleratorState_EquipmentAcceleratorStateField;
            }
            set {
                this.AcceleratorState_EquipmentAcceleratorStateField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentDescription in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentIdentifier in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentTypeEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentTypeEntityKey {
            get {
                return this.EquipmentTypeEntityKeyField;
            }
            set {
                this.EquipmentTypeEntityKeyField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentTypeIsPowerUnit in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeIsPowerUnit {
            get {
                return this.EquipmentTypeIsPowerUnitField;
            }
            set {
                this.EquipmentTypeIsPowerUnitField = value;
            }
        }

        /// <summary>
        /// There are no comments for IgnitionKillSwitchState_EquipmentIgnitionKillSwitchState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionKillSwitchState_EquipmentIgnitionKillSwitchState {
            get {
                return this.IgnitionKillSwitchState_EquipmentIgnitionKillSwitchStateField;
            }
            set {
                this.IgnitionKillSwitchState_EquipmentIgnitionKillSwitchStateField = value;
            }
        }

        /// <summary>
        /// There are no comments for MotionState_LastKnownMotionState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotionState_LastKnownMotionState {
            get {
                return this.MotionState_LastKnownMotionStateField;
            }
            set {
                this.MotionState_LastKnownMotionStateField = value;
            }
        }

        /// <summary>
        /// There are no comments for PanicButtonState_EquipmentPanicButtonState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PanicButtonState_EquipmentPanicButtonState {
            get {
                return this.PanicButtonState_EquipmentPanicButtonStateField;
            }
            set {
                this.PanicButtonState_EquipmentPanicButtonStateField = value;
            }
        }

        /// <summary>
        /// There are no comments for RemoteShutdownState_EquipmentRemoteShutdownState in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteShutdownState_EquipmentRemoteShutdownState {
            get {
                return this.RemoteShutdownState_EquipmentRemoteShutdownStateField;
            }
            set {
                this.RemoteShutdownState_EquipmentRemoteShutdownStateField = value;
            }
        }

        /// <summary>
        /// There are no comments for TelematicsDeviceEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }

        /// <summary>
        /// There are no comments for TelematicsDeviceHasDeRate in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceHasDeRate {
            get {
                return this.TelematicsDeviceHasDeRateField;
            }
            set {
                this.TelematicsDeviceHasDeRateField = value;
            }
        }

        /// <summary>
        /// There are no comments for TelematicsDeviceHasKillSwitch in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsDeviceHasKillSwitch {
            get {
                return this.TelematicsDeviceHasKillSwitchField;
            }
            set {
                this.TelematicsDeviceHasKillSwitchField = value;
            }
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as RouteEquipment;
            if (other == null)
                return false;
                
            return EquipmentEntityKey == other.EquipmentEntityKey;
        }
        
        public override int GetHashCode()
        {
            return EquipmentEntityKey.GetHashCode();
        }

        /// <summary>
        /// Includes the state of the ACCELERATOR Input contained in the most recent AI (Asset Input) message for this equipment instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.AcceleratorState EquipmentAcceleratorState
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.AcceleratorState result;
                Enum.TryParse(AcceleratorState_EquipmentAcceleratorState, out result);
                return result;
            }
            set
            {
                AcceleratorState_EquipmentAcceleratorState = value.ToString();
            }
        }
        
        /// <summary>
        /// There are no comments for IgnitionKillSwitchState_EquipmentIgnitionKillSwitchState.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.IgnitionKillSwitchState EquipmentIgnitionKillSwitchState
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.IgnitionKillSwitchState result;
                Enum.TryParse(IgnitionKillSwitchState_EquipmentIgnitionKillSwitchState, out result);
                return result;
            }
            set
            {
                IgnitionKillSwitchState_EquipmentIgnitionKillSwitchState = value.ToString();
            }
        }
        
        /// <summary>
        /// There are no comments for MotionState_LastKnownMotionState.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.MotionState LastKnownMotionState
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.MotionState result;
                Enum.TryParse(MotionState_LastKnownMotionState, out result);
                return result;
            }
            set
            {
                MotionState_LastKnownMotionState = value.ToString();
            }
        }
        
        /// <summary>
        /// There are no comments for PanicButtonState_EquipmentPanicButtonState.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PanicButtonState EquipmentPanicButtonState
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.PanicButtonState result;
                Enum.TryParse(PanicButtonState_EquipmentPanicButtonState, out result);
                return result;
            }
            set
            {
                PanicButtonState_EquipmentPanicButtonState = value.ToString();
            }
        }
        
        /// <summary>
        /// There are no comments for RemoteShutdownState_EquipmentRemoteShutdownState.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RemoteShutdownState EquipmentRemoteShutdownState
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.RemoteShutdownState result;
                Enum.TryParse(RemoteShutdownState_EquipmentRemoteShutdownState, out result);
                return result;
            }
            set
            {
                RemoteShutdownState_EquipmentRemoteShutdownState = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// Corresponds to a Equipment Type that is assigned to a Route.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteEquipmentType", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteEquipmentType : Fenrario.Apex.Client.Common.Core.Models.RouteEquipmentBase {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EquipmentTypeEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeIdentifierField;

        /// <summary>
        /// There are no comments for EquipmentTypeEntityKey in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EquipmentTypeEntityKey {
            get {
                return this.EquipmentTypeEntityKeyField;
            }
            set {
                this.EquipmentTypeEntityKeyField = value;
            }
        }

        /// <summary>
        /// There are no comments for EquipmentTypeIdentifier in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }
    }
    
    /// <summary>
    /// There are no comments for FuelEconomy in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="FuelEconomy", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FuelEconomy : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject, Fenrario.Apex.Client.Common.Core.Interfaces.IDoubleValueEntity, System.IComparable {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelEconomyUnit_UnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;

        /// <summary>
        /// There are no comments for FuelEconomyUnit_Unit in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelEconomyUnit_Unit {
            get {
                return this.FuelEconomyUnit_UnitField;
            }
            set {
                this.FuelEconomyUnit_UnitField = value;
            }
        }

        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }

        public FuelEconomy()
        {
            Unit = SingleRegionContext.CurrentMeasurementOptions.FuelEconomyUnit;
        }

        public int CompareTo(object obj)
        {
            var other = obj as FuelEconomy;
            if (other != null)
            {
                return Value.CompareTo(other.Value);
            }
            throw new ArgumentException("Object is not a FuelEconomy");
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.AppendFormat(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.FuelEconomyFormat, Value, Unit.ToLocalizedString());
            return builder.ToString();            
        }

        public static bool operator >=(FuelEconomy x, FuelEconomy y)
        {
            return (x.CompareTo(y) >= 0);
        }

        public static bool operator <=(FuelEconomy x, FuelEconomy y)
        {
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(FuelEconomy x, FuelEconomy y)
        {
            return (x.CompareTo(y) > 0);
        }

        public static bool operator <(FuelEconomy x, FuelEconomy y)
        {
            return (x.CompareTo(y) < 0);
        }

        public static bool operator ==(FuelEconomy x, FuelEconomy y)
        {
            //if both are null they are equal
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return true;

            //if either is null and not both then they are not equal
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            return (x.CompareTo(y) == 0);
        }

        public static bool operator !=(FuelEconomy x, FuelEconomy y)
        {
            //if both are null they are equal
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return false;

            //if either is null and not both then they are not equal
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return true;

            return (x.CompareTo(y) != 0);
        }

        protected bool Equals(FuelEconomy other)
        {
            return Unit == other.Unit && (ValueField.Equals(other.ValueField));
        }

        public override bool Equals(Object obj)
        {
            //if we're comparing with nothing it can't be right
            if (obj == null)
                return false;

            //if we're comparing with ourselves it must be right
            if (ReferenceEquals(this, obj))
                return true;

            //check the actual value
            var other = obj as FuelEconomy;
            if (other == null)
                return false;
            return (Value.CompareTo(other.Value) == 0);                
        }

        public override int GetHashCode()
        {
            return ValueField.GetHashCode();
        }

        /// <summary>
        /// There are no comments for FuelEconomyUnit_Unit.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.FuelEconomyUnit Unit
        {
            get
            {
                Fenrario.Base.Measurement.FuelEconomyUnit result;
                Enum.TryParse(FuelEconomyUnit_Unit, out result);
                return result;
            }
            set
            {
                FuelEconomyUnit_Unit = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// Represents a Group Stop related to a group that is associated with the Route, or it's location.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupStop", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class GroupStop : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime ArrivalTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime DepartureTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasBeenArrivedAtField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasBeenDepartedFromField;

        /// <summary>
        /// There are no comments for ArrivalTime in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }

        /// <summary>
        /// There are no comments for DepartureTime in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }

        /// <summary>
        /// There are no comments for HasBeenArrivedAt in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBeenArrivedAt {
            get {
                return this.HasBeenArrivedAtField;
            }
            set {
                this.HasBeenArrivedAtField = value;
            }
        }

        /// <summary>
        /// There are no comments for HasBeenDepartedFrom in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBeenDepartedFrom {
            get {
                return this.HasBeenDepartedFromField;
            }
            set {
                this.HasBeenDepartedFromField = value;
            }
        }
        
        /// <summary>
        /// Describes an artificial key (a key comprised of more than one field) of GroupStop entities
        ///             that are unique within the scope of a Route.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Name="GroupStop.Identity", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class Identity : Fenrario.Apex.Client.Common.Core.Models.CompositeEntityIdentity {
        }
    }
    
    /// <summary>
    /// Has the scores for various metrics for the route.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteScores", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteScores : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BuildingDeliverySequenceViolationsMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DistanceMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DistanceOutsideOfCellMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NonTemplateStopsInIllegalPositionMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QuantitiesNormalizedVarianceMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RouteLastTotalPenaltyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan RunTimeVarianceMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StopDistanceFromCentroidMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TemplateStopsMissingMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TemplateStopsOutOfSequenceMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TimeOverPreferredTimeMetricField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WeightedMissedTimeWindowMetricField;

        /// <summary>
        /// There are no comments for BuildingDeliverySequenceViolationsMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuildingDeliverySequenceViolationsMetric {
            get {
                return this.BuildingDeliverySequenceViolationsMetricField;
            }
            set {
                this.BuildingDeliverySequenceViolationsMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for DistanceMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DistanceMetric {
            get {
                return this.DistanceMetricField;
            }
            set {
                this.DistanceMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for DistanceOutsideOfCellMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DistanceOutsideOfCellMetric {
            get {
                return this.DistanceOutsideOfCellMetricField;
            }
            set {
                this.DistanceOutsideOfCellMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for NonTemplateStopsInIllegalPositionMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NonTemplateStopsInIllegalPositionMetric {
            get {
                return this.NonTemplateStopsInIllegalPositionMetricField;
            }
            set {
                this.NonTemplateStopsInIllegalPositionMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for QuantitiesNormalizedVarianceMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double QuantitiesNormalizedVarianceMetric {
            get {
                return this.QuantitiesNormalizedVarianceMetricField;
            }
            set {
                this.QuantitiesNormalizedVarianceMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for RouteLastTotalPenalty in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RouteLastTotalPenalty {
            get {
                return this.RouteLastTotalPenaltyField;
            }
            set {
                this.RouteLastTotalPenaltyField = value;
            }
        }

        /// <summary>
        /// There are no comments for RunTimeVarianceMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan RunTimeVarianceMetric {
            get {
                return this.RunTimeVarianceMetricField;
            }
            set {
                this.RunTimeVarianceMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for StopDistanceFromCentroidMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StopDistanceFromCentroidMetric {
            get {
                return this.StopDistanceFromCentroidMetricField;
            }
            set {
                this.StopDistanceFromCentroidMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for TemplateStopsMissingMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateStopsMissingMetric {
            get {
                return this.TemplateStopsMissingMetricField;
            }
            set {
                this.TemplateStopsMissingMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for TemplateStopsOutOfSequenceMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateStopsOutOfSequenceMetric {
            get {
                return this.TemplateStopsOutOfSequenceMetricField;
            }
            set {
                this.TemplateStopsOutOfSequenceMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for TimeOverPreferredTimeMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TimeOverPreferredTimeMetric {
            get {
                return this.TimeOverPreferredTimeMetricField;
            }
            set {
                this.TimeOverPreferredTimeMetricField = value;
            }
        }

        /// <summary>
        /// There are no comments for WeightedMissedTimeWindowMetric in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WeightedMissedTimeWindowMetric {
            get {
                return this.WeightedMissedTimeWindowMetricField;
            }
            set {
                this.WeightedMissedTimeWindowMetricField = value;
            }
        }
    }
    
    /// <summary>
    /// Corresponds to jurisdiction stats for a route set by the solver. When a route is not solved or is locked this will be empty.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteJurisdiction", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteJurisdiction : Fenrario.Apex.Client.Common.Core.Models.DomainEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceTraveledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance EntryOdometerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<System.DateTime> EntryTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance ExitOdometerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Nullable<System.DateTime> ExitTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JurisdictionField;
        
        /// <summary>
        /// The distance traveled for the route jurisdiction segment.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance DistanceTraveled {
            get {
                return this.DistanceTraveledField;
            }
            set {
                this.DistanceTraveledField = value;
            }
        }

        /// <summary>
        /// The entry odometer for the route jurisdiction. Current implemenation may always be Null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance EntryOdometer {
            get {
                return this.EntryOdometerField;
            }
            set {
                this.EntryOdometerField = value;
            }
        }

        /// <summary>
        /// Contains the date and time of entry into the route jurisdiction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> EntryTime {
            get {
                return this.EntryTimeField;
            }
            set {
                this.EntryTimeField = value;
            }
        }

        /// <summary>
        /// The exit odometer for the route jurisdiction. Current implemenation may always be Null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance ExitOdometer {
            get {
                return this.ExitOdometerField;
            }
            set {
                this.ExitOdometerField = value;
            }
        }

        /// <summary>
        /// Contains the date and time of exit from the route jurisdiction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> ExitTime {
            get {
                return this.ExitTimeField;
            }
            set {
                this.ExitTimeField = value;
            }
        }

        /// <summary>
        /// Contains the jurisdiction abbreviated code.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jurisdiction {
            get {
                return this.JurisdictionField;
            }
            set {
                this.JurisdictionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for JurisdictionValidator.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule JurisdictionValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule() {ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.JurisdictionCaption};
        
        /// <summary>
        /// There are no comments for DistanceValueValidator.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.DistanceValidationRule DistanceValueValidator = new Fenrario.Apex.Client.Common.Core.Validation.DistanceValidationRule() {ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.DistanceTraveledCaption};
        
        /// <summary>
        /// There are no comments for EntryTimeValidator.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.BaseValidationRule EntryTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.BaseValidationRule() { AllowNullValue = false, ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.EntryTimeCaption };
        
        /// <summary>
        /// There are no comments for EntityTypeAttributes.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() {TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteJurisdictionEntityTitlePlural, TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteJurisdictionEntityTitleSingular, IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteIconImageSmall, FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Dispatching, HasPermissions = false, HasImportOptions = false, IsCacheable = false};
    }
}

#pragma warning restore 1591
