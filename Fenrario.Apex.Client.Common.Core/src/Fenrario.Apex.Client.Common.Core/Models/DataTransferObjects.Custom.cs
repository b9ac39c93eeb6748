namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///An EquipmentDisplayInfo describes a set of EquipmentIdent values.
    ///</summary>
    [DataContract (Name = "EquipmentDisplayInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EquipmentDisplayInfo : DataTransferObject {

        [OptionalField]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;

        [DataMember()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMember()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A DeleteCustomerResult describes the result of a DeleteCustomerJob.
    ///</summary>
    [DataContract (Name = "DeleteCustomerResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeleteCustomerResult : DataTransferObject {

        [OptionalField]
        private long CustomerEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private string CustomerIdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [DataMember()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }

        [DataMember()]
        public string CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }

        ///<summary>
        ///True if the customer was successfully deleted.
        ///</summary>
        [DataMember()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A DeleteDailyRoutingSessionResult describes the result of a DeleteDailyRoutingSessionJob.
    ///</summary>
    [DataContract (Name = "DeleteDailyRoutingSessionResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeleteDailyRoutingSessionResult : DataTransferObject {

        [OptionalField]
        private DeleteDailyRoutingSessionDetail[] DetailsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;

        [System.Runtime.Serialization.OptionalField()]
        private bool HasErrorsField;

        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RoutesDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private int SessionsFailedField;

        [System.Runtime.Serialization.OptionalField()]
        private int SessionsProcessedField;

        [System.Runtime.Serialization.OptionalField()]
        private int SessionsTotalField;

        [System.Runtime.Serialization.OptionalField()]
        private bool UnassignedOrdersDeletedField;

        [DataMember()]
        public DeleteDailyRoutingSessionDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }

        ///<summary>
        ///The estimated time remaining for the delete job to complete.
        ///</summary>
        [DataMember()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }

        [DataMember()]
        public bool HasErrors {
            get {
                return this.HasErrorsField;
            }
            set {
                this.HasErrorsField = value;
            }
        }

        ///<summary>
        ///The percent complete of the delete job.
        ///</summary>
        [DataMember()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }

        [DataMember()]
        public bool RoutesDeleted {
            get {
                return this.RoutesDeletedField;
            }
            set {
                this.RoutesDeletedField = value;
            }
        }

        ///<summary>
        ///The count of sessions failed during processing by this job.
        ///</summary>
        [DataMember()]
        public int SessionsFailed {
            get {
                return this.SessionsFailedField;
            }
            set {
                this.SessionsFailedField = value;
            }
        }

        ///<summary>
        ///The count of sessions that have been processed by this job.
        ///</summary>
        [DataMember()]
        public int SessionsProcessed {
            get {
                return this.SessionsProcessedField;
            }
            set {
                this.SessionsProcessedField = value;
            }
        }

        ///<summary>
        ///The total number of sessions to be processed.
        ///</summary>
        [DataMember()]
        public int SessionsTotal {
            get {
                return this.SessionsTotalField;
            }
            set {
                this.SessionsTotalField = value;
            }
        }

        [DataMember()]
        public bool UnassignedOrdersDeleted {
            get {
                return this.UnassignedOrdersDeletedField;
            }
            set {
                this.UnassignedOrdersDeletedField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A DeleteTerritoriesResult describes the result of a DeleteTerritoriesJob.
    ///</summary>
    [DataContract (Name = "DeleteTerritoriesResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeleteTerritoriesResult : DataTransferObject {

        [OptionalField]
        private long[] DeletedTerritoryKeysField;

        [System.Runtime.Serialization.OptionalField()]
        private DeleteTerritoriesResultError[] ErrorsField;

        [System.Runtime.Serialization.OptionalField()]
        private int TerritoriesFailedField;

        [System.Runtime.Serialization.OptionalField()]
        private int TerritoriesProcessedField;

        [System.Runtime.Serialization.OptionalField()]
        private int TerritoriesTotalField;

        [DataMember()]
        public long[] DeletedTerritoryKeys {
            get {
                return this.DeletedTerritoryKeysField;
            }
            set {
                this.DeletedTerritoryKeysField = value;
            }
        }

        [DataMember()]
        public DeleteTerritoriesResultError[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }

        [DataMember()]
        public int TerritoriesFailed {
            get {
                return this.TerritoriesFailedField;
            }
            set {
                this.TerritoriesFailedField = value;
            }
        }

        [DataMember()]
        public int TerritoriesProcessed {
            get {
                return this.TerritoriesProcessedField;
            }
            set {
                this.TerritoriesProcessedField = value;
            }
        }

        [DataMember()]
        public int TerritoriesTotal {
            get {
                return this.TerritoriesTotalField;
            }
            set {
                this.TerritoriesTotalField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A DeleteTerritoriesResultError describes the result of a DeleteTerritoriesJob failure.
    ///</summary>
    [DataContract (Name = "DeleteTerritoriesResultError", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeleteTerritoriesResultError : DataTransferObject {
        [OptionalField]
        private TransferErrorCode ErrorCodeField;

        ///<summary>
        ///The key of the territory that failed during processing by the job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private long TerritoryKeyField;

        [DataMember()]
        public TransferErrorCode ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }

        [DataMember()]
        public long TerritoryKey {
            get {
                return this.TerritoryKeyField;
            }
            set {
                this.TerritoryKeyField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///An AssignRequiredOriginJobResult describes the result of an AssignRequiredOriginJob.
    ///</summary>
    [DataContract (Name = "AssignRequiredOriginJobResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AssignRequiredOriginJobResult : DataTransferObject {
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A DeleteUnassignedOrderGroupsResult describes the result of a DeleteUnassignedOrderGroupsJob.
    ///</summary>
    [DataContract (Name = "DeleteUnassignedOrderGroupsResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeleteUnassignedOrderGroupsResult : DataTransferObject {

        [OptionalField]
        private DeleteUnassignedOrderGroupDetail[] DetailsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;

        ///<summary>
        ///The percent complete of the delete job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        ///<summary>
        ///The count of unassigned order groups failed during processing by this job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedOrderGroupsFailedField;

        ///<summary>
        ///The count of unassigned order groups that have been processed by this job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedOrderGroupsProcessedField;

        ///<summary>
        ///The total number of unassigned order groups to be processed.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private int UnassignedOrderGroupsTotalField;

        [DataMember()]
        public DeleteUnassignedOrderGroupDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }

        [DataMember()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }

        [DataMember()]
        public int UnassignedOrderGroupsFailed {
            get {
                return this.UnassignedOrderGroupsFailedField;
            }
            set {
                this.UnassignedOrderGroupsFailedField = value;
            }
        }

        [DataMember()]
        public int UnassignedOrderGroupsProcessed {
            get {
                return this.UnassignedOrderGroupsProcessedField;
            }
            set {
                this.UnassignedOrderGroupsProcessedField = value;
            }
        }

        [DataMember()]
        public int UnassignedOrderGroupsTotal {
            get {
                return this.UnassignedOrderGroupsTotalField;
            }
            set {
                this.UnassignedOrderGroupsTotalField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Result of an enhanced messaging entity migration job.
    ///</summary>
    [DataContract (Name = "EnhancedMessagingEntityMigrationJobResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EnhancedMessagingEntityMigrationJobResult : DataTransferObject {

        [OptionalField]
        private EnhancedMessagingEntityMigrationEntityResult[] EntitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private byte[] ResultWorkbookField;

        [DataMember()]
        public EnhancedMessagingEntityMigrationEntityResult[] Entities {
            get {
                return this.EntitiesField;
            }
            set {
                this.EntitiesField = value;
            }
        }

        [DataMember()]
        public byte[] ResultWorkbook {
            get {
                return this.ResultWorkbookField;
            }
            set {
                this.ResultWorkbookField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Entity Result from an enhanced messaging entity migration job.
    ///</summary>
    [DataContract (Name = "EnhancedMessagingEntityMigrationEntityResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EnhancedMessagingEntityMigrationEntityResult : DataTransferObject {

        [OptionalField]
        private string BusinessUnitField;

        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private string RegionField;

        [System.Runtime.Serialization.OptionalField()]
        private string TypeNameField;

        [DataMember()]
        public string BusinessUnit {
            get {
                return this.BusinessUnitField;
            }
            set {
                this.BusinessUnitField = value;
            }
        }

        [DataMember()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [DataMember()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [DataMember()]
        public string Region {
            get {
                return this.RegionField;
            }
            set {
                this.RegionField = value;
            }
        }

        [DataMember()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A result based on file attachment.
    ///</summary>
    [DataContract (Name = "NavigationReportAuditResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class NavigationReportAuditResult : DataTransferObject {

        [OptionalField]
        private byte[] WorkbookField;

        [DataMember()]
        public byte[] Workbook {
            get {
                return this.WorkbookField;
            }
            set {
                this.WorkbookField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A SessionFactoryRefreshResult describes the result of a SessionFactoryRefreshJob.
    ///</summary>
    [DataContract (Name = "SessionFactoryRefreshResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SessionFactoryRefreshResult : DataTransferObject {

        [OptionalField]
        private long CustomerEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool HasSucceededField;

        [DataMember()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }

        [DataMember()]
        public bool HasSucceeded {
            get {
                return this.HasSucceededField;
            }
            set {
                this.HasSucceededField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A result based on file attachment.
    ///</summary>
    [DataContract (Name = "ExportPlanningSolutionResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ExportPlanningSolutionResult : DataTransferObject {

        [OptionalField]
        private ExportPlanningSolutionPropertyResult[] ErrorsField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ExportItemsWrittenField;

        [System.Runtime.Serialization.OptionalField()]
        private byte[] FileField;

        ///<summary>
        ///The percent complete of the export job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TerritoryProcessingCompletedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool UnassignedProcessingCompletedField;

        [DataMember()]
        public ExportPlanningSolutionPropertyResult[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }

        [DataMember()]
        public bool ExportItemsWritten {
            get {
                return this.ExportItemsWrittenField;
            }
            set {
                this.ExportItemsWrittenField = value;
            }
        }

        [DataMember()]
        public byte[] File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }

        [DataMember()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }

        [DataMember()]
        public bool TerritoryProcessingCompleted {
            get {
                return this.TerritoryProcessingCompletedField;
            }
            set {
                this.TerritoryProcessingCompletedField = value;
            }
        }

        [DataMember()]
        public bool UnassignedProcessingCompleted {
            get {
                return this.UnassignedProcessingCompletedField;
            }
            set {
                this.UnassignedProcessingCompletedField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A property error reported by a planning solution export.
    ///</summary>
    [DataContract (Name = "ExportPlanningSolutionPropertyResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ExportPlanningSolutionPropertyResult : DataTransferObject {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract (Name = "ExportPlanningSolutionPropertyResult.ErrorType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ErrorType
        {
            [EnumMember()]
            ValueWasTruncated = 0,
            [EnumMember()]
            InvalidMaskDefaultWasUsed = 1,
            [EnumMember()]
            InvalidLayout = 2,
        }

        [OptionalField]
        private string ErrorType_TypeField;

        [System.Runtime.Serialization.OptionalField()]
        private string PropertyNameField;

        [DataMember()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }

        [DataMember()]
        public ErrorType Type
        {
            get { ErrorType result; Enum.TryParse<ErrorType>(this.ErrorType_Type, out result); return result; }
            set { this.ErrorType_Type = value.ToString(); }
        }

        [DataMember()]
        public string ErrorType_Type {
            get {
                return this.ErrorType_TypeField;
            }
            set {
                this.ErrorType_TypeField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A CreateTelematicsDeviceNotificationsResult describes the result of a CreateTelematicsDeviceNotificationsJob.
    ///</summary>
    [DataContract (Name = "CreateTelematicsDeviceNotificationsResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CreateTelematicsDeviceNotificationsResult : DataTransferObject {

        [OptionalField]
        private CreateTelematicsDeviceNotificationsFailure[] FailuresField;

        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfDevicesField;

        [DataMember()]
        public CreateTelematicsDeviceNotificationsFailure[] Failures {
            get {
                return this.FailuresField;
            }
            set {
                this.FailuresField = value;
            }
        }

        [DataMember()]
        public int NumberOfDevices {
            get {
                return this.NumberOfDevicesField;
            }
            set {
                this.NumberOfDevicesField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A CreateTelematicsDeviceNotificationsFailure describes a failure of a CreateTelematicsDeviceNotificationsJob.
    ///</summary>
    [DataContract (Name = "CreateTelematicsDeviceNotificationsFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CreateTelematicsDeviceNotificationsFailure : DataTransferObject {

        [OptionalField]
        private string MessageField;

        [System.Runtime.Serialization.OptionalField()]
        private string TelematicsDeviceIdentifierField;

        [DataMember()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }

        [DataMember()]
        public string TelematicsDeviceIdentifier {
            get {
                return this.TelematicsDeviceIdentifierField;
            }
            set {
                this.TelematicsDeviceIdentifierField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Belbemex One V3 credential Migration Job.
    ///</summary>
    [DataContract (Name = "BelbemexOneV3CredentialMigrationJobResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class BelbemexOneV3CredentialMigrationJobResult : DataTransferObject {

        [OptionalField]
        private BelbemexOneV3CredentialMigrationEntityResult[] EntitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private byte[] ResultWorkbookField;

        [DataMember()]
        public BelbemexOneV3CredentialMigrationEntityResult[] Entities {
            get {
                return this.EntitiesField;
            }
            set {
                this.EntitiesField = value;
            }
        }

        [DataMember()]
        public byte[] ResultWorkbook {
            get {
                return this.ResultWorkbookField;
            }
            set {
                this.ResultWorkbookField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Entity Result from Belbemex One V3 credential Migration Job.
    ///</summary>
    [DataContract (Name = "BelbemexOneV3CredentialMigrationEntityResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class BelbemexOneV3CredentialMigrationEntityResult : DataTransferObject {

        [OptionalField]
        private string BusinessUnitField;

        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private System.Guid BelbemexOneGuidField;

        [System.Runtime.Serialization.OptionalField()]
        private string RegionField;

        [System.Runtime.Serialization.OptionalField()]
        private string TypeNameField;

        [DataMember()]
        public string BusinessUnit {
            get {
                return this.BusinessUnitField;
            }
            set {
                this.BusinessUnitField = value;
            }
        }

        [DataMember()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [DataMember()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [DataMember()]
        public System.Guid BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }

        [DataMember()]
        public string Region {
            get {
                return this.RegionField;
            }
            set {
                this.RegionField = value;
            }
        }

        [DataMember()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Belbemex One V3 Entity Sync Job.
    ///</summary>
    [DataContract (Name = "BelbemexOneV3EntitySyncJobResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class BelbemexOneV3EntitySyncJobResult : DataTransferObject {

        [OptionalField]
        private byte[] ResultWorkbookField;

        [DataMember()]
        public byte[] ResultWorkbook {
            get {
                return this.ResultWorkbookField;
            }
            set {
                this.ResultWorkbookField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A ComputeTollCostsJobResult describes the result of a ComputeTollCostsJob.
    ///</summary>
    [DataContract (Name = "ComputeTollCostsJobResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ComputeTollCostsJobResult : DataTransferObject {

        [OptionalField]
        private ComputeTollCostsJobDetail[] DetailsField;

        ///<summary>
        ///The count of routes failed during processing by this job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private int RoutesFailedField;

        ///<summary>
        ///The total number of routes to be processed.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private int RoutesTotalField;

        [DataMember()]
        public ComputeTollCostsJobDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }

        [DataMember()]
        public int RoutesFailed {
            get {
                return this.RoutesFailedField;
            }
            set {
                this.RoutesFailedField = value;
            }
        }

        [DataMember()]
        public int RoutesTotal {
            get {
                return this.RoutesTotalField;
            }
            set {
                this.RoutesTotalField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///A ComputeTollCostsJobDetail describes a ComputeTollCostsJob result detail.
    ///</summary>
    [DataContract (Name = "ComputeTollCostsJobDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ComputeTollCostsJobDetail : DataTransferObject {
        [OptionalField]
        private TransferErrorCode ErrorCodeField;

        ///<summary>
        ///The entity key for the route with failure.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private long RouteEntityKeyField;

        ///<summary>
        ///Flag to identify that route has been modified.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool RouteIsModifiedField;

        [DataMember()]
        public TransferErrorCode ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }

        [DataMember()]
        public long RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }

        [DataMember()]
        public bool RouteIsModified {
            get {
                return this.RouteIsModifiedField;
            }
            set {
                this.RouteIsModifiedField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;


    ///<summary>
    ///Save order job result.
    ///</summary>
    [DataContract (Name = "SaveOrderResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveOrderResult : DataTransferObject {

        [OptionalField]
        private SaveOrderDetail[] DetailsField;

        ///<summary>
        ///The percent complete of the job.
        ///</summary>
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;

        [DataMember()]
        public SaveOrderDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }

        [DataMember()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
    }
}
