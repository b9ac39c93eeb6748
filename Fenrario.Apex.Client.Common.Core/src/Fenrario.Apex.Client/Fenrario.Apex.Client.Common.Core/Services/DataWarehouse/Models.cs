namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FileResultPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FileResultPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseFileType_FileTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FileNameField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FileSizeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FileUrlField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseFileType_FileType
        {
            get
            {
                return this.DataWarehouseFileType_FileTypeField;
            }
            set
            {
                this.DataWarehouseFileType_FileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileName
        {
            get
            {
                return this.FileNameField;
            }
            set
            {
                this.FileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileSize
        {
            get
            {
                return this.FileSizeField;
            }
            set
            {
                this.FileSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileUrl
        {
            get
            {
                return this.FileUrlField;
            }
            set
            {
                this.FileUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileType
        {
            get
            {
                return this.DataWarehouseFileType_FileType;
            }
            set
            {
                this.DataWarehouseFileType_FileType = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiExportJobInfoPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class KpiExportJobInfoPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FinishTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JobFailureReason_FailureReasonField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JobState_StateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PercentCompleteField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResultField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FileResultPropertyOptions ResultOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FinishTime
        {
            get
            {
                return this.FinishTimeField;
            }
            set
            {
                this.FinishTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool JobFailureReason_FailureReason
        {
            get
            {
                return this.JobFailureReason_FailureReasonField;
            }
            set
            {
                this.JobFailureReason_FailureReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool JobState_State
        {
            get
            {
                return this.JobState_StateField;
            }
            set
            {
                this.JobState_StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PercentComplete
        {
            get
            {
                return this.PercentCompleteField;
            }
            set
            {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileResultPropertyOptions ResultOptions
        {
            get
            {
                return this.ResultOptionsField;
            }
            set
            {
                this.ResultOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTime
        {
            get
            {
                return this.StartTimeField;
            }
            set
            {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailureReason
        {
            get
            {
                return this.JobFailureReason_FailureReason;
            }
            set
            {
                this.JobFailureReason_FailureReason = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool State
        {
            get
            {
                return this.JobState_State;
            }
            set
            {
                this.JobState_State = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileDeviceDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MobileDeviceDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionIdentifier
        {
            get
            {
                return this.CreatedInRegionIdentifierField;
            }
            set
            {
                this.CreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NavRecalculationReasonDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCo" +
        "ntracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class NavRecalculationReasonDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NavRecalculationReason_ReasonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NavRecalculationReason_Reason
        {
            get
            {
                return this.NavRecalculationReason_ReasonField;
            }
            set
            {
                this.NavRecalculationReason_ReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Reason
        {
            get
            {
                return this.NavRecalculationReason_Reason;
            }
            set
            {
                this.NavRecalculationReason_Reason = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TelematicsDeviceDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsProviderType_AccessoryTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionIdentifier
        {
            get
            {
                return this.CreatedInRegionIdentifierField;
            }
            set
            {
                this.CreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsProviderType_AccessoryType
        {
            get
            {
                return this.TelematicsProviderType_AccessoryTypeField;
            }
            set
            {
                this.TelematicsProviderType_AccessoryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessoryType
        {
            get
            {
                return this.TelematicsProviderType_AccessoryType;
            }
            set
            {
                this.TelematicsProviderType_AccessoryType = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerTakeOffExceptionRuleDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PowerTakeOffExceptionRuleDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleDescription
        {
            get
            {
                return this.RuleDescriptionField;
            }
            set
            {
                this.RuleDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleIdentifier
        {
            get
            {
                return this.RuleIdentifierField;
            }
            set
            {
                this.RuleIdentifierField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IdlingTypeDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class IdlingTypeDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseIdlingTypeDimension_IdlingType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseIdlingTypeDimension_IdlingType_Type
        {
            get
            {
                return this.DataWarehouseIdlingTypeDimension_IdlingType_TypeField;
            }
            set
            {
                this.DataWarehouseIdlingTypeDimension_IdlingType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type
        {
            get
            {
                return this.DataWarehouseIdlingTypeDimension_IdlingType_Type;
            }
            set
            {
                this.DataWarehouseIdlingTypeDimension_IdlingType_Type = value;
            }
        }
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationsUnitDimensionPropertyOptions))]
    [System.Runtime.Serialization.DataContractAttribute(Name="DimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseDimension_DimensionCategory_CategoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseDimension_DimensionCategory_Category
        {
            get
            {
                return this.DataWarehouseDimension_DimensionCategory_CategoryField;
            }
            set
            {
                this.DataWarehouseDimension_DimensionCategory_CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Category
        {
            get
            {
                return this.DataWarehouseDimension_DimensionCategory_Category;
            }
            set
            {
                this.DataWarehouseDimension_DimensionCategory_Category = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationsUnitDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OperationsUnitDimensionPropertyOptions : DimensionPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseDepotEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisabledDateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LevelEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ParentDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ParentEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ParentIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseDepotEntityKey
        {
            get
            {
                return this.DataWarehouseDepotEntityKeyField;
            }
            set
            {
                this.DataWarehouseDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisabledDate
        {
            get
            {
                return this.DisabledDateField;
            }
            set
            {
                this.DisabledDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LevelEntityKey
        {
            get
            {
                return this.LevelEntityKeyField;
            }
            set
            {
                this.LevelEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParentDescription
        {
            get
            {
                return this.ParentDescriptionField;
            }
            set
            {
                this.ParentDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParentEntityKey
        {
            get
            {
                return this.ParentEntityKeyField;
            }
            set
            {
                this.ParentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParentIdentifier
        {
            get
            {
                return this.ParentIdentifierField;
            }
            set
            {
                this.ParentIdentifierField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceInputOutputAccessoryDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFS" +
        "hared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TelematicsDeviceInputOutputAccessoryDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StopInfoDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class StopInfoDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseStopType_TypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseTimeVarianceType_ArrivalVarianceTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseTimeVarianceType_DepartureVarianceTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay
        {
            get
            {
                return this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField;
            }
            set
            {
                this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType
        {
            get
            {
                return this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField;
            }
            set
            {
                this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseStopType_Type
        {
            get
            {
                return this.DataWarehouseStopType_TypeField;
            }
            set
            {
                this.DataWarehouseStopType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseTimeVarianceType_ArrivalVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_ArrivalVarianceTypeField;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_ArrivalVarianceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseTimeVarianceType_DepartureVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_DepartureVarianceTypeField;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_DepartureVarianceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServicedDuringOffDay
        {
            get
            {
                return this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay;
            }
            set
            {
                this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecutionType
        {
            get
            {
                return this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType;
            }
            set
            {
                this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type
        {
            get
            {
                return this.DataWarehouseStopType_Type;
            }
            set
            {
                this.DataWarehouseStopType_Type = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActualTimeWindowVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArrivalVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_ArrivalVarianceType;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_ArrivalVarianceType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartureVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_DepartureVarianceType;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_DepartureVarianceType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedTimeWindowVarianceType
        {
            get
            {
                return this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType;
            }
            set
            {
                this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AccountDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CostTypeDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CostTypeDimensionPropertyOptions : DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseCostType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseCostType_Type
        {
            get
            {
                return this.DataWarehouseCostType_TypeField;
            }
            set
            {
                this.DataWarehouseCostType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type
        {
            get
            {
                return this.DataWarehouseCostType_Type;
            }
            set
            {
                this.DataWarehouseCostType_Type = value;
            }
        }
    }
}
