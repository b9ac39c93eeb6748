/*
 * Named permissions a user may hold, exchanged as a data contract enum by member name. It is not a
 * flag set: values 0 to 50 count up by one, so a value names exactly one permission, and several
 * permissions cannot be packed into one value with OR. All is the only negative value, -1, and is
 * placed between 43 and 44 in the source.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for Permission in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Permission", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum Permission {
        
        /// <summary>
        /// CanEditMaps takes 0, so default(Permission) and any unassigned field read as this
        /// permission rather than as no permission. Code cannot use the default value to mean
        /// absent.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanEditMaps = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessConfidentialWorkerFields = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessConfidentialRegionFields = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanModifyClientSharedPreferences = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseRouteNavigator = 4,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseRIC = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseInsight = 6,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageInsight = 7,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessConfidentialInsightMeasures = 8,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseCompliance = 9,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseEnvision = 10,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanShutDownVehiclesRemotely = 11,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageRegionVisibility = 12,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanScheduleKpis = 13,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanSendKpiToNonUsers = 14,

        /// <summary>
        /// Numbers carry no grouping: the KPI, event and video entries at 13 to 24 are consecutive
        /// like all the others. A new member needs the next unused number, 51, to avoid a
        /// collision.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanAccessCriticalEvents = 15,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageOperationalData = 16,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageModelingData = 17,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUseFenrarioMobileManager = 18,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanUnlockStrategicRoutingSessions = 19,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageCamera = 20,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanRequestVideo = 21,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanRequestVideoExtension = 22,

        /// <summary>
        /// CanViewUserRequestedVideo (23) and CanViewCriticalEventVideo (24) are separate values,
        /// so holding one says nothing about the other.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanViewUserRequestedVideo = 23,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanViewCriticalEventVideo = 24,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanViewHomeDashboard = 25,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanManageEnterpriseView = 26,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanModifyServiceTime = 27,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CanModifyServiceWindow = 28,

        /// <summary>
        /// From 29 on the names drop the Can prefix, but the values continue the same sequence with
        /// no gap.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChangeSharedPerspective = 29,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChangeEnterpriseDefaultPerspective = 30,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EnterpriseViewManagement = 31,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EnterpriseViewMaintenance = 32,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PerspectiveDelete = 33,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PerspectiveMarkAsDefault = 34,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ManageSharedViewConfig = 35,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AllowEnterpriseViewCommandCenter = 36,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ModifySharedViews = 37,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CapabilitySaveView = 38,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CapabilityDeleteDefaultView = 39,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ViewCosts = 40,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RegionCostView = 41,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EquipmentTypeModify = 42,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AddEditMapPolygons = 43,

        /// <summary>
        /// All is -1, with every bit of an int set. A bitwise AND of -1 with any value returns that
        /// value, so a mask test would treat All as holding every permission, while an equality
        /// test matches only All. Enum.GetValues orders by unsigned magnitude, so All comes last
        /// there.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        All = -1,

        /// <summary>
        /// Numbering resumes at 44 after All, so declaration order and numeric order differ from
        /// here on.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        HosAuditDriverLogFileProcessor = 44,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ManageUsers = 45,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MoveRegionManagement = 46,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdministratorRead = 47,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EnterpriseWideDataAdministration = 48,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DraftPlanModificationServiceTimeRequired = 49,

        /// <summary>
        /// EnterpriseLayoutsCreate, 50, is the highest value and has no trailing comma, so adding a
        /// member after it needs one.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EnterpriseLayoutsCreate = 50
    }
}

#pragma warning restore 1591
