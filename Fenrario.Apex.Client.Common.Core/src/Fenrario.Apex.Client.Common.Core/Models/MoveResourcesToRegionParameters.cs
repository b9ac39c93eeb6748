#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MoveResourcesToRegionParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MoveResourcesToRegionParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Each key array stays null until assigned, and nothing here turns null into an empty
        /// array, so a reader sees null rather than an empty array when no keys were set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] EquipmentEntityKeysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] MobileDeviceEntityKeysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MoveEntitiesToTopLevelComplianceOrganizationField;
        
        /// <summary>
        /// A non-nullable long, so an instance never given a region reads 0 and is serialized as 0;
        /// a zero key and an unset key cannot be told apart.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] WorkerEntityKeysField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] EquipmentEntityKeys
        {
            get
            {
                return this.EquipmentEntityKeysField;
            }
            set
            {
                this.EquipmentEntityKeysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] MobileDeviceEntityKeys
        {
            get
            {
                return this.MobileDeviceEntityKeysField;
            }
            set
            {
                this.MobileDeviceEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// Defaults to false when never set, and also when incoming XML omits it, because the
        /// DataMember is not marked required.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MoveEntitiesToTopLevelComplianceOrganization
        {
            get
            {
                return this.MoveEntitiesToTopLevelComplianceOrganizationField;
            }
            set
            {
                this.MoveEntitiesToTopLevelComplianceOrganizationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey
        {
            get
            {
                return this.RegionEntityKeyField;
            }
            set
            {
                this.RegionEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// DataContractSerializer writes members without an Order alphabetically, which these
        /// properties already follow, so renaming one may also move its element within the XML.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] WorkerEntityKeys
        {
            get
            {
                return this.WorkerEntityKeysField;
            }
            set
            {
                this.WorkerEntityKeysField = value;
            }
        }
    }
}
