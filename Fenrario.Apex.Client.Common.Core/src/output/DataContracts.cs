namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DVIRResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DVIRResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AssetTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefectsCorrectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceUnit_DistanceUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FailedInspectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.InspectionDefect[] InspectionDefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InspectionType_DVIRInspectionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSafeToOperateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastInspectionAcknowledgement_LastAcknowledgementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicensePlateNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ModifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ModifiedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RecordTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AssetType {
            get {
                return this.AssetTypeField;
            }
            set {
                this.AssetTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientComment {
            get {
                return this.ClientCommentField;
            }
            set {
                this.ClientCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Defects {
            get {
                return this.DefectsField;
            }
            set {
                this.DefectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefectsCorrected {
            get {
                return this.DefectsCorrectedField;
            }
            set {
                this.DefectsCorrectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceUnit_DistanceUnit {
            get {
                return this.DistanceUnit_DistanceUnitField;
            }
            set {
                this.DistanceUnit_DistanceUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailedInspection {
            get {
                return this.FailedInspectionField;
            }
            set {
                this.FailedInspectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.InspectionDefect[] InspectionDefects {
            get {
                return this.InspectionDefectsField;
            }
            set {
                this.InspectionDefectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionType_DVIRInspectionType {
            get {
                return this.InspectionType_DVIRInspectionTypeField;
            }
            set {
                this.InspectionType_DVIRInspectionTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSafeToOperate {
            get {
                return this.IsSafeToOperateField;
            }
            set {
                this.IsSafeToOperateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastInspectionAcknowledgement_LastAcknowledgement {
            get {
                return this.LastInspectionAcknowledgement_LastAcknowledgementField;
            }
            set {
                this.LastInspectionAcknowledgement_LastAcknowledgementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicensePlateNumber {
            get {
                return this.LicensePlateNumberField;
            }
            set {
                this.LicensePlateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationName {
            get {
                return this.LocationNameField;
            }
            set {
                this.LocationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Mode {
            get {
                return this.ModeField;
            }
            set {
                this.ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                this.ModifiedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ModifiedDate {
            get {
                return this.ModifiedDateField;
            }
            set {
                this.ModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDefects {
            get {
                return this.OtherDefectsField;
            }
            set {
                this.OtherDefectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RecordTime {
            get {
                return this.RecordTimeField;
            }
            set {
                this.RecordTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                this.RemarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleIdentificationNumber {
            get {
                return this.VehicleIdentificationNumberField;
            }
            set {
                this.VehicleIdentificationNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerID {
            get {
                return this.WorkerIDField;
            }
            set {
                this.WorkerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerName {
            get {
                return this.WorkerNameField;
            }
            set {
                this.WorkerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.DistanceUnit DistanceUnit {
            get {
                Fenrario.Base.Measurement.DistanceUnit typedValue = default(Fenrario.Base.Measurement.DistanceUnit);
                System.Enum.TryParse<Fenrario.Base.Measurement.DistanceUnit>(this.DistanceUnit_DistanceUnit, out typedValue);
                return typedValue;
            }
            set {
                this.DistanceUnit_DistanceUnit = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.InspectionType DVIRInspectionType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.InspectionType typedValue = default(Fenrario.Apex.Client.Common.Core.Models.InspectionType);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.InspectionType>(this.InspectionType_DVIRInspectionType, out typedValue);
                return typedValue;
            }
            set {
                this.InspectionType_DVIRInspectionType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement LastAcknowledgement {
            get {
                Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement typedValue = default(Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement>(this.LastInspectionAcknowledgement_LastAcknowledgement, out typedValue);
                return typedValue;
            }
            set {
                this.LastInspectionAcknowledgement_LastAcknowledgement = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InspectionDefect", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class InspectionDefect : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApproverNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CertifiedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CertifiedStatus_CertifiedStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefectSeverity_SeverityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.EquipmentInspection EquipmentInspectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InspectionDriverIdentityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InspectionVehicleIdentityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MarkForDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ModifiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ModifiedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RepairCertifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RepairCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RepairDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepairOrderByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkPerformedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkPerformedByField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApproverName {
            get {
                return this.ApproverNameField;
            }
            set {
                this.ApproverNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CertifiedDate {
            get {
                return this.CertifiedDateField;
            }
            set {
                this.CertifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertifiedStatus_CertifiedStatus {
            get {
                return this.CertifiedStatus_CertifiedStatusField;
            }
            set {
                this.CertifiedStatus_CertifiedStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectName {
            get {
                return this.DefectNameField;
            }
            set {
                this.DefectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefectSeverity_Severity {
            get {
                return this.DefectSeverity_SeverityField;
            }
            set {
                this.DefectSeverity_SeverityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverComment {
            get {
                return this.DriverCommentField;
            }
            set {
                this.DriverCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentInspection EquipmentInspection {
            get {
                return this.EquipmentInspectionField;
            }
            set {
                this.EquipmentInspectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionDriverIdentity {
            get {
                return this.InspectionDriverIdentityField;
            }
            set {
                this.InspectionDriverIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionVehicleIdentity {
            get {
                return this.InspectionVehicleIdentityField;
            }
            set {
                this.InspectionVehicleIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MarkForDelete {
            get {
                return this.MarkForDeleteField;
            }
            set {
                this.MarkForDeleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                this.ModifiedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ModifiedDate {
            get {
                return this.ModifiedDateField;
            }
            set {
                this.ModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RepairCertified {
            get {
                return this.RepairCertifiedField;
            }
            set {
                this.RepairCertifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RepairCompleted {
            get {
                return this.RepairCompletedField;
            }
            set {
                this.RepairCompletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RepairDate {
            get {
                return this.RepairDateField;
            }
            set {
                this.RepairDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepairOrderBy {
            get {
                return this.RepairOrderByField;
            }
            set {
                this.RepairOrderByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkPerformed {
            get {
                return this.WorkPerformedField;
            }
            set {
                this.WorkPerformedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkPerformedBy {
            get {
                return this.WorkPerformedByField;
            }
            set {
                this.WorkPerformedByField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CertifiedStatus CertifiedStatus {
            get {
                Fenrario.Apex.Client.Common.Core.Models.CertifiedStatus typedValue = default(Fenrario.Apex.Client.Common.Core.Models.CertifiedStatus);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.CertifiedStatus>(this.CertifiedStatus_CertifiedStatus, out typedValue);
                return typedValue;
            }
            set {
                this.CertifiedStatus_CertifiedStatus = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DefectSeverity Severity {
            get {
                Fenrario.Apex.Client.Common.Core.Models.DefectSeverity typedValue = default(Fenrario.Apex.Client.Common.Core.Models.DefectSeverity);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.DefectSeverity>(this.DefectSeverity_Severity, out typedValue);
                return typedValue;
            }
            set {
                this.DefectSeverity_Severity = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentInspection", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class EquipmentInspection : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceUnit_DistanceUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentInspectionAssetType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FailedInspectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HazardousMaterialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InspectionType_InspectionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSafeToOperateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastInspectionAcknowledgement_LastAcknowledgementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManualEnterLocationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDefectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProcessDurationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientComment {
            get {
                return this.ClientCommentField;
            }
            set {
                this.ClientCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceUnit_DistanceUnit {
            get {
                return this.DistanceUnit_DistanceUnitField;
            }
            set {
                this.DistanceUnit_DistanceUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDefects {
            get {
                return this.EquipmentDefectsField;
            }
            set {
                this.EquipmentDefectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentInspectionAssetType_Type {
            get {
                return this.EquipmentInspectionAssetType_TypeField;
            }
            set {
                this.EquipmentInspectionAssetType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailedInspection {
            get {
                return this.FailedInspectionField;
            }
            set {
                this.FailedInspectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazardousMaterials {
            get {
                return this.HazardousMaterialsField;
            }
            set {
                this.HazardousMaterialsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionType_InspectionType {
            get {
                return this.InspectionType_InspectionTypeField;
            }
            set {
                this.InspectionType_InspectionTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSafeToOperate {
            get {
                return this.IsSafeToOperateField;
            }
            set {
                this.IsSafeToOperateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastInspectionAcknowledgement_LastAcknowledgement {
            get {
                return this.LastInspectionAcknowledgement_LastAcknowledgementField;
            }
            set {
                this.LastInspectionAcknowledgement_LastAcknowledgementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManualEnterLocationName {
            get {
                return this.ManualEnterLocationNameField;
            }
            set {
                this.ManualEnterLocationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDefects {
            get {
                return this.OtherDefectsField;
            }
            set {
                this.OtherDefectsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProcessDuration {
            get {
                return this.ProcessDurationField;
            }
            set {
                this.ProcessDurationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.DistanceUnit DistanceUnit {
            get {
                Fenrario.Base.Measurement.DistanceUnit typedValue = default(Fenrario.Base.Measurement.DistanceUnit);
                System.Enum.TryParse<Fenrario.Base.Measurement.DistanceUnit>(this.DistanceUnit_DistanceUnit, out typedValue);
                return typedValue;
            }
            set {
                this.DistanceUnit_DistanceUnit = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentInspectionAssetType Type {
            get {
                Fenrario.Apex.Client.Common.Core.Models.EquipmentInspectionAssetType typedValue = default(Fenrario.Apex.Client.Common.Core.Models.EquipmentInspectionAssetType);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.EquipmentInspectionAssetType>(this.EquipmentInspectionAssetType_Type, out typedValue);
                return typedValue;
            }
            set {
                this.EquipmentInspectionAssetType_Type = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.InspectionType InspectionType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.InspectionType typedValue = default(Fenrario.Apex.Client.Common.Core.Models.InspectionType);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.InspectionType>(this.InspectionType_InspectionType, out typedValue);
                return typedValue;
            }
            set {
                this.InspectionType_InspectionType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement LastAcknowledgement {
            get {
                Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement typedValue = default(Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.LastInspectionAcknowledgement>(this.LastInspectionAcknowledgement_LastAcknowledgement, out typedValue);
                return typedValue;
            }
            set {
                this.LastInspectionAcknowledgement_LastAcknowledgement = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuavitecMigrationJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class QuavitecMigrationJobInfo : Fenrario.Apex.Client.Common.Core.Models.JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationResult MigrationResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OverallPercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StagePercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuavitecMigrationStage_StageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationResult MigrationResult {
            get {
                return this.MigrationResultField;
            }
            set {
                this.MigrationResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OverallPercentComplete {
            get {
                return this.OverallPercentCompleteField;
            }
            set {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StagePercentComplete {
            get {
                return this.StagePercentCompleteField;
            }
            set {
                this.StagePercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuavitecMigrationStage_Stage {
            get {
                return this.QuavitecMigrationStage_StageField;
            }
            set {
                this.QuavitecMigrationStage_StageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationStage Stage {
            get {
                Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationStage typedValue = default(Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationStage);
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationStage>(this.QuavitecMigrationStage_Stage, out typedValue);
                return typedValue;
            }
            set {
                this.QuavitecMigrationStage_Stage = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuavitecMigrationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class QuavitecMigrationResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationResult.EntityResult[] EntityResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasSucceededField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ResultWorkbookField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationResult.EntityResult[] EntityResults {
            get {
                return this.EntityResultsField;
            }
            set {
                this.EntityResultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSucceeded {
            get {
                return this.HasSucceededField;
            }
            set {
                this.HasSucceededField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ResultWorkbook {
            get {
                return this.ResultWorkbookField;
            }
            set {
                this.ResultWorkbookField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Serializable()]
        [System.Runtime.Serialization.DataContractAttribute(Name="QuavitecMigrationResult.EntityResult", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class EntityResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string EntityNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int FailedCountField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int TotalCountField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string EntityName {
                get {
                    return this.EntityNameField;
                }
                set {
                    this.EntityNameField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int FailedCount {
                get {
                    return this.FailedCountField;
                }
                set {
                    this.FailedCountField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int TotalCount {
                get {
                    return this.TotalCountField;
                }
                set {
                    this.TotalCountField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportOBD2DiagnosticCodesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportOBD2DiagnosticCodesJobInfo : Fenrario.Apex.Client.Common.Core.Models.JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ImportOBD2DiagnosticCodesResult ResultField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportOBD2DiagnosticCodesResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportOBD2DiagnosticCodesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportOBD2DiagnosticCodesResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ImportOBD2DiagnosticCodesError[] ImportErrorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RawRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsAddedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsMarkedForAddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsMarkedForDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsMarkedForUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordsUpdatedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportOBD2DiagnosticCodesError[] ImportErrors {
            get {
                return this.ImportErrorsField;
            }
            set {
                this.ImportErrorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RawRecords {
            get {
                return this.RawRecordsField;
            }
            set {
                this.RawRecordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsAdded {
            get {
                return this.RecordsAddedField;
            }
            set {
                this.RecordsAddedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsDeleted {
            get {
                return this.RecordsDeletedField;
            }
            set {
                this.RecordsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsMarkedForAdd {
            get {
                return this.RecordsMarkedForAddField;
            }
            set {
                this.RecordsMarkedForAddField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsMarkedForDelete {
            get {
                return this.RecordsMarkedForDeleteField;
            }
            set {
                this.RecordsMarkedForDeleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsMarkedForUpdate {
            get {
                return this.RecordsMarkedForUpdateField;
            }
            set {
                this.RecordsMarkedForUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordsUpdated {
            get {
                return this.RecordsUpdatedField;
            }
            set {
                this.RecordsUpdatedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportOBD2DiagnosticCodesError", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportOBD2DiagnosticCodesError : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long LineNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
}
