namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>An update to the maintenance performed during an equipment service.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UpdatePerformedMaintenanceArgs", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class UpdatePerformedMaintenanceArgs : DataTransferObject
    {
        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string UpdateType_TypeField;

        [DataMember]
        public long EntityKey
        {
            get { return EntityKeyField; }
            set { EntityKeyField = value; }
        }

        [DataMember]
        public string UpdateType_Type
        {
            get { return UpdateType_TypeField; }
            set { UpdateType_TypeField = value; }
        }

        [DataMember]
        public UpdatePerformedMaintenanceArgs.UpdateType Type
        {
            get
            {
                UpdatePerformedMaintenanceArgs.UpdateType parsed;
                Enum.TryParse<UpdatePerformedMaintenanceArgs.UpdateType>(UpdateType_Type, out parsed);
                return parsed;
            }
            set { UpdateType_Type = value.ToString(); }
        }

        public UpdatePerformedMaintenanceArgs()
        {
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "UpdatePerformedMaintenanceArgs.UpdateType", Namespace = "http://fenrario.example/apex/DataContracts/")]
        public enum UpdateType : int
        {
            [EnumMember]
            AddUsingEquipmentMaintenanceInfoEntitKey = 0,

            [EnumMember]
            AddUsingEquipmentMaintenancePlanEntitKey = 1,

            [EnumMember]
            DeleteUsingEquipmentMaintenanceInfoEntitKey = 2,
        }
    }
}
