using System;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientUserPreference", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ClientUserPreference : AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Grouping {
            get {
                return this.GroupingField;
            }
            set {
                this.GroupingField = value;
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
        public byte[] Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }

        public ClientUserPreference() {
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ClientUserPreferenceEntityTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ClientUserPreferenceEntityTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ClientUserIconImage16x16,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false
        };
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Role", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Role : AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregateRootPermission[] AggregateRootPermissionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ClientApplicationPermission[] ClientApplicationPermissionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompliancePermissionLevel_CompliancePermissionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CompliancePermissions CompliancePermissionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfPermission_PermissionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseOperationsUnitPermission[] OperationsUnitPermissionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoleType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregateRootPermission[] AggregateRootPermissions {
            get {
                return this.AggregateRootPermissionsField;
            }
            set {
                this.AggregateRootPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientApplicationPermission[] ClientApplicationPermissions {
            get {
                return this.ClientApplicationPermissionsField;
            }
            set {
                this.ClientApplicationPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompliancePermissionLevel_CompliancePermission {
            get {
                return this.CompliancePermissionLevel_CompliancePermissionField;
            }
            set {
                this.CompliancePermissionLevel_CompliancePermissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompliancePermissions CompliancePermissions {
            get {
                return this.CompliancePermissionsField;
            }
            set {
                this.CompliancePermissionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
        public bool IsAdmin {
            get {
                return this.IsAdminField;
            }
            set {
                this.IsAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList {
            get {
                return this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField;
            }
            set {
                this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfPermission_Permissions {
            get {
                return this.ListOfPermission_PermissionsField;
            }
            set {
                this.ListOfPermission_PermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseOperationsUnitPermission[] OperationsUnitPermissions {
            get {
                return this.OperationsUnitPermissionsField;
            }
            set {
                this.OperationsUnitPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleType_Type {
            get {
                return this.RoleType_TypeField;
            }
            set {
                this.RoleType_TypeField = value;
            }
        }

        public Role() {
            this.Identifier = string.Empty;
            this.Description = string.Empty;
            this.Type = RoleType.UserDefined;
            this.IsAdmin = false;
            this.CompliancePermission = CompliancePermissionLevel.NoCompliance;
        }

        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this);
        }

        #region Json Ready Properties
        /// <summary>
        /// Serialized as a string simplify .net 4.0 json deserialization from contacting json webservices.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompliancePermissionLevel CompliancePermission
        {
            get
            {
                CompliancePermissionLevel result;
                Enum.TryParse(CompliancePermissionLevel_CompliancePermission, out result);
                return result;
            }
            set { CompliancePermissionLevel_CompliancePermission = value.ToString(); }
        }
        /// <summary>
        /// Serialized as a list of strings simplify .net 4.0 json deserialization from contacting json webservices.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OMMCardVisibilityPermissions[] OMMCardVisibilityPermissionsList
        {
            get
            {
                OMMCardVisibilityPermissions temp;
                return (ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList == null) ? null : ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList.Select(a =>
                {
                    Enum.TryParse(a, out temp);
                    return temp;

                }).ToArray();
            }
            set
            {

                ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList = (value == null) ? null : value.Select(a => a.ToString()).ToArray();
            }
        }

        /// <summary>
        /// Serialized as a string array to simplify .net 4.0 json deserialization from contacting json webservices.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Permission[] Permissions
        {
            get
            {
                Permission temp;
                return (ListOfPermission_Permissions == null) ? null : ListOfPermission_Permissions.Select(a =>
                {
                    Enum.TryParse(a, out temp);
                    return temp;

                }).ToArray();
            }
            set
            {
 
                ListOfPermission_Permissions = (value == null) ? null : value.Select(a => a.ToString()).ToArray();
            }
        }
       

        /// <summary>
        /// Serialized as a string to simplify .net 4.0 json deserialization from contacting json webservices.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RoleType Type
        {
            get
            {
                RoleType result;
                Enum.TryParse(RoleType_Type, out result);
                return result;
            }
            set { RoleType_Type = value.ToString(); }
        }
        #endregion

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RoleEntityTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RoleEntityTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RoleIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false
        };

        /// <summary>
        /// Describes enum CompliancePermissionLevel
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Role.CompliancePermissionLevel", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CompliancePermissionLevel
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NoCompliance = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            HOSReports = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            FullHOS = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            FullCompliance = 3,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Administrator = 4,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DvirManager = 5,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            FullDvir = 6,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            FullIfta = 7,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            HosUser = 8,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            EldUser = 9,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            EldDriverUser = 10,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            EldApprover = 11
        }

        /// <summary>
        /// Describes enum RoleType
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Role.RoleType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum RoleType
        {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SystemDefinedAdmin = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            SystemDefinedNonAdmin = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            UserDefined = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            SystemDefinedReadOnly = 3,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            BuiltInActionBased = 4,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Common = 5,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Role = 6,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Common_Compliance = 7
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();
        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule();

        public static readonly CompliancePermissionLevel CompliancePermissionFullCompliance = CompliancePermissionLevel.FullCompliance;
        public static readonly CompliancePermissionLevel CompliancePermissionFullHos = CompliancePermissionLevel.FullHOS;
        public static readonly CompliancePermissionLevel CompliancePermissionHosReports = CompliancePermissionLevel.HOSReports;
        public static readonly CompliancePermissionLevel CompliancePermissionNoCompliance = CompliancePermissionLevel.NoCompliance;
        public static readonly CompliancePermissionLevel CompliancePermissionDvirManager = CompliancePermissionLevel.DvirManager;
        public static readonly CompliancePermissionLevel CompliancePermissionFullDvir = CompliancePermissionLevel.FullDvir;
        public static readonly CompliancePermissionLevel CompliancePermissionFullIfta = CompliancePermissionLevel.FullIfta;
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AggregateRootPermission", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class AggregateRootPermission : DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanImportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanSaveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phases_PhaseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanDelete {
            get {
                return this.CanDeleteField;
            }
            set {
                this.CanDeleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanImport {
            get {
                return this.CanImportField;
            }
            set {
                this.CanImportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanSave {
            get {
                return this.CanSaveField;
            }
            set {
                this.CanSaveField = value;
            }
        }
        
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
        public string Phases_Phase {
            get {
                return this.Phases_PhaseField;
            }
            set {
                this.Phases_PhaseField = value;
            }
        }
        
        #region Json Ready Properties
        /// <summary>
        /// Serialized as a string interim solution to simplify .net 4.0 json deserialization from contacting json webservices.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Phases Phase
        {
            get
            {
                Phases result;
                Enum.TryParse(Phases_Phase, out result);
                return result;
            }
            set { Phases_Phase = value.ToString(); }
        }
        #endregion

        public AggregateRootPermission()
        {

        }

        /// <summary>
        /// Describes enum Phases
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="AggregateRootPermission.Phases", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum Phases
        {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            All_Phases = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route_Plan = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route_Archive = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route_Dispatch = 3,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route_Schedule = 4,
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseOperationsUnitPermission", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.DataWarehouse")]
    public class DataWarehouseOperationsUnitPermission : DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OperationsUnitEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OperationsUnitEntityKey {
            get {
                return this.OperationsUnitEntityKeyField;
            }
            set {
                this.OperationsUnitEntityKeyField = value;
            }
        }
        public DataWarehouseOperationsUnitPermission() {
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserGroup", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UserGroup : AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ClientSharedPreferenceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] ClientSharedPreferenceEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientSharedPreferenceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> PrimaryEnterpriseViewEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryEnterpriseViewIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UserGroupRoleAssignment[] RoleAssignmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] UserEntityKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ClientSharedPreferenceEntityKey {
            get {
                return this.ClientSharedPreferenceEntityKeyField;
            }
            set {
                this.ClientSharedPreferenceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] ClientSharedPreferenceEntityKeys {
            get {
                return this.ClientSharedPreferenceEntityKeysField;
            }
            set {
                this.ClientSharedPreferenceEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientSharedPreferenceIdentifier {
            get {
                return this.ClientSharedPreferenceIdentifierField;
            }
            set {
                this.ClientSharedPreferenceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> PrimaryEnterpriseViewEntityKey {
            get {
                return this.PrimaryEnterpriseViewEntityKeyField;
            }
            set {
                this.PrimaryEnterpriseViewEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryEnterpriseViewIdentifier {
            get {
                return this.PrimaryEnterpriseViewIdentifierField;
            }
            set {
                this.PrimaryEnterpriseViewIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserGroupRoleAssignment[] RoleAssignments {
            get {
                return this.RoleAssignmentsField;
            }
            set {
                this.RoleAssignmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] UserEntityKeys {
            get {
                return this.UserEntityKeysField;
            }
            set {
                this.UserEntityKeysField = value;
            }
        }
        
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this);
        }

        public UserGroup() {
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UserGroupEntityTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UserGroupEntityTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UserGroupIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false,
            
        };

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();
        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule();
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule ClientSharedPreferenceIdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule
        {
            MaxLength = 128
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule PrimaryEnterpriseViewIdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule
        {
            MaxLength = 128
        };
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoleAssignment", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserRoleAssignment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserGroupRoleAssignment))]
    public class RoleAssignment : DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> BusinessUnitEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ParentRoleAssignmentPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RoleEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> BusinessUnitEntityKey {
            get {
                return this.BusinessUnitEntityKeyField;
            }
            set {
                this.BusinessUnitEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ParentRoleAssignmentPkey {
            get {
                return this.ParentRoleAssignmentPkeyField;
            }
            set {
                this.ParentRoleAssignmentPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RoleEntityKey {
            get {
                return this.RoleEntityKeyField;
            }
            set {
                this.RoleEntityKeyField = value;
            }
        }
        public Role Role
        {
            get
            {
                return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Role>(RoleEntityKey);
            }
            set
            {
                RoleEntityKey = value.EntityKey;
            }
        }
        public RoleAssignment() {
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserRoleAssignment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UserRoleAssignment : RoleAssignment {
        public UserRoleAssignment() {
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserGroupRoleAssignment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UserGroupRoleAssignment : RoleAssignment {
        public UserGroupRoleAssignment() {
        }
    }
}
