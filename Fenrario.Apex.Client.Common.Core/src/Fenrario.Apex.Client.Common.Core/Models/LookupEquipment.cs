using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "LookupEquipmentOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class LookupEquipmentOptions : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private String EquipmentIdentifierField;
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
        [DataMember]
        public String EquipmentIdentifier
        {
            get { return EquipmentIdentifierField; }
            set { EquipmentIdentifierField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "LookupEquipmentResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class LookupEquipmentResult : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private Int64 BusinessUnitEntityKeyField;
        [OptionalField]
        private Int64 EquipmentEntityKeyField;
        [OptionalField]
        private Int64 RegionEntityKeyField;
        [OptionalField]
        private Int64 TelematicsDeviceEntityKeyField;
        [OptionalField]
        private String TelematicsDeviceIdentifierField;
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
        [DataMember]
        public Int64 BusinessUnitEntityKey
        {
            get { return BusinessUnitEntityKeyField; }
            set { BusinessUnitEntityKeyField = value; }
        }
        [DataMember]
        public Int64 EquipmentEntityKey
        {
            get { return EquipmentEntityKeyField; }
            set { EquipmentEntityKeyField = value; }
        }
        [DataMember]
        public Int64 RegionEntityKey
        {
            get { return RegionEntityKeyField; }
            set { RegionEntityKeyField = value; }
        }
        [DataMember]
        public Int64 TelematicsDeviceEntityKey
        {
            get { return TelematicsDeviceEntityKeyField; }
            set { TelematicsDeviceEntityKeyField = value; }
        }
        [DataMember]
        public String TelematicsDeviceIdentifier
        {
            get { return TelematicsDeviceIdentifierField; }
            set { TelematicsDeviceIdentifierField = value; }
        }
    }

}
