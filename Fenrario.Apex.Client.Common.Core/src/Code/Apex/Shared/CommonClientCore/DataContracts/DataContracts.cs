namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderHeader", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class OrderHeader : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceLocationEquipmentTypeRestriction EquipmentTypeRestrictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreferredRouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TaskHeader[] TaskHeadersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderType TypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceLocationEquipmentTypeRestriction EquipmentTypeRestriction {
            get {
                return this.EquipmentTypeRestrictionField;
            }
            set {
                this.EquipmentTypeRestrictionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOverride {
            get {
                return this.IsOverrideField;
            }
            set {
                this.IsOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredRouteIdentifier {
            get {
                return this.PreferredRouteIdentifierField;
            }
            set {
                this.PreferredRouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TaskHeader[] TaskHeaders {
            get {
                return this.TaskHeadersField;
            }
            set {
                this.TaskHeadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskHeader", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class TaskHeader : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address LocationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities PlannedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaskType TypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address LocationAddress {
            get {
                return this.LocationAddressField;
            }
            set {
                this.LocationAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationDescription {
            get {
                return this.LocationDescriptionField;
            }
            set {
                this.LocationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationIdentifier {
            get {
                return this.LocationIdentifierField;
            }
            set {
                this.LocationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationZone {
            get {
                return this.LocationZoneField;
            }
            set {
                this.LocationZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedQuantities {
            get {
                return this.PlannedQuantitiesField;
            }
            set {
                this.PlannedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkArcCandidatePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class NetworkArcCandidatePropertyOptions : GeocodeCandidateResultsPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetArcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkArcPropertyOptions NetArcOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetArc {
            get {
                return this.NetArcField;
            }
            set {
                this.NetArcField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcPropertyOptions NetArcOptions {
            get {
                return this.NetArcOptionsField;
            }
            set {
                this.NetArcOptionsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeCandidateResultsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkArcCandidatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkPOICandidatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkPointAddressCandidatePropertyOptions))]
    [System.SerializableAttribute()]
    public class GeocodeCandidateResultsPropertyOptions : PropertyOptions {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerClientApplicationVersionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CustomerClientApplicationVersionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowPriorVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ClientApplicationPropertyOptions ClientApplicationOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ClientApplicationVersionPropertyOptions CustomerClientApplicationVersionOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinimumApplicationVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPriorVersion {
            get {
                return this.AllowPriorVersionField;
            }
            set {
                this.AllowPriorVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplication {
            get {
                return this.ClientApplicationField;
            }
            set {
                this.ClientApplicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientApplicationPropertyOptions ClientApplicationOptions {
            get {
                return this.ClientApplicationOptionsField;
            }
            set {
                this.ClientApplicationOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplicationVersion {
            get {
                return this.ClientApplicationVersionField;
            }
            set {
                this.ClientApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientApplicationVersionPropertyOptions CustomerClientApplicationVersionOptions {
            get {
                return this.CustomerClientApplicationVersionOptionsField;
            }
            set {
                this.CustomerClientApplicationVersionOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumApplicationVersion {
            get {
                return this.MinimumApplicationVersionField;
            }
            set {
                this.MinimumApplicationVersionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientApplicationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ClientApplicationPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsesInternalEndpointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VersionCheckedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesInternalEndpoints {
            get {
                return this.UsesInternalEndpointsField;
            }
            set {
                this.UsesInternalEndpointsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VersionChecked {
            get {
                return this.VersionCheckedField;
            }
            set {
                this.VersionCheckedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditRecordDetailPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class AuditRecordDetailPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NewValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OldValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PropertyNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NewValue {
            get {
                return this.NewValueField;
            }
            set {
                this.NewValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OldValue {
            get {
                return this.OldValueField;
            }
            set {
                this.OldValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditRecordPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class AuditRecordPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuditRecordChangeType_ChangeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChangedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChangedEntityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DetailsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuditRecordChangeType_ChangeType {
            get {
                return this.AuditRecordChangeType_ChangeTypeField;
            }
            set {
                this.AuditRecordChangeType_ChangeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangedEntityKey {
            get {
                return this.ChangedEntityKeyField;
            }
            set {
                this.ChangedEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangedEntityType {
            get {
                return this.ChangedEntityTypeField;
            }
            set {
                this.ChangedEntityTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangeType {
            get {
                return this.AuditRecordChangeType_ChangeType;
            }
            set {
                this.AuditRecordChangeType_ChangeType = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CellEquipmentPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CellEquipmentPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompartmentContentsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CompartmentContentsPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BulkheadPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeCompartmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentTypeCompartmentPropertyOptions EquipmentTypeCompartmentOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemCompartmentQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxBulkheadPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaxQuantityLoadedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SegmentNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BulkheadPosition {
            get {
                return this.BulkheadPositionField;
            }
            set {
                this.BulkheadPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeCompartment {
            get {
                return this.EquipmentTypeCompartmentField;
            }
            set {
                this.EquipmentTypeCompartmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentTypeCompartmentPropertyOptions EquipmentTypeCompartmentOptions {
            get {
                return this.EquipmentTypeCompartmentOptionsField;
            }
            set {
                this.EquipmentTypeCompartmentOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemCompartmentQuantities {
            get {
                return this.LineItemCompartmentQuantitiesField;
            }
            set {
                this.LineItemCompartmentQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxBulkheadPosition {
            get {
                return this.MaxBulkheadPositionField;
            }
            set {
                this.MaxBulkheadPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxQuantityLoaded {
            get {
                return this.MaxQuantityLoadedField;
            }
            set {
                this.MaxQuantityLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SegmentNumber {
            get {
                return this.SegmentNumberField;
            }
            set {
                this.SegmentNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentTypeCompartmentPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentTypeCompartmentPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompartmentTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumPercentCapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinimumPercentCapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfBulkheadsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompartmentTypeEntityKey {
            get {
                return this.CompartmentTypeEntityKeyField;
            }
            set {
                this.CompartmentTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumPercentCapacity {
            get {
                return this.MaximumPercentCapacityField;
            }
            set {
                this.MaximumPercentCapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumPercentCapacity {
            get {
                return this.MinimumPercentCapacityField;
            }
            set {
                this.MinimumPercentCapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfBulkheads {
            get {
                return this.NumberOfBulkheadsField;
            }
            set {
                this.NumberOfBulkheadsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CorrespondenceMailingListMemberPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CorrespondenceMailingListMemberPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepotSKUPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class DepotSKUPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CostsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinimumSkuQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinimumSkuQuantitySizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Costs {
            get {
                return this.CostsField;
            }
            set {
                this.CostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotIdentifier {
            get {
                return this.DepotIdentifierField;
            }
            set {
                this.DepotIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumSkuQuantity {
            get {
                return this.MinimumSkuQuantityField;
            }
            set {
                this.MinimumSkuQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumSkuQuantitySize {
            get {
                return this.MinimumSkuQuantitySizeField;
            }
            set {
                this.MinimumSkuQuantitySizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUDescription {
            get {
                return this.SKUDescriptionField;
            }
            set {
                this.SKUDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUEntityKey {
            get {
                return this.SKUEntityKeyField;
            }
            set {
                this.SKUEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUIdentifier {
            get {
                return this.SKUIdentifierField;
            }
            set {
                this.SKUIdentifierField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceClientApplicationInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class DeviceClientApplicationInfoPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InstalledVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ModifiedTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InstalledVersion {
            get {
                return this.InstalledVersionField;
            }
            set {
                this.InstalledVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ModifiedTime {
            get {
                return this.ModifiedTimeField;
            }
            set {
                this.ModifiedTimeField = value;
            }
        }
    }
}
