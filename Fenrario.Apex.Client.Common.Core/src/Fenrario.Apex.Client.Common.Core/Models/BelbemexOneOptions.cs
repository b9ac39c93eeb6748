#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for BelbemexOneOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BelbemexOneOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.FlagsAttribute()]
    public enum BelbemexOneOptions : long {
        
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value; test for an empty set with equality
        /// to None instead.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserMaintenanceRestricted = 1L,
        
        /// <summary>
        /// No member uses bit value 2, so the sequence jumps from 1 to 4.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserSyncEnabled = 4L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EquipmentMaintenanceRestricted = 8L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EquipmentSyncEnabled = 16L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WorkerMaintenanceRestricted = 32L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WorkerSyncEnabled = 64L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TelematicsDeviceMaintenanceRestricted = 128L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TelematicsDeviceSyncEnabled = 256L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RegionSyncEnabled = 512L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PublishSyncDeviceEnabled = 1024L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PublishSyncUserMessage = 2048L,
        
        /// <summary>
        /// All is the OR of every named bit: 1 + 4 + 8 + ... + 2048 = 4093, which leaves bit value
        /// 2 clear. All keeps that meaning only while it equals the sum of the named bits, so a new
        /// option needs its bit added here.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        All = 4093L,
    }
}

#pragma warning restore 1591
