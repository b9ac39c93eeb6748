using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AssociatedEquipmentDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class AssociatedEquipmentDetail : DataTransferObject
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private long? EquipmentEntityKeyField;

        [OptionalField]
        private string EquipmentTypeDescriptionField;

        [OptionalField]
        private string EquipmentTypeIdentifierField;

        [OptionalField]
        private bool EquipmentTypeIsPowerUnitField;

        [OptionalField]
        private string IdentifierField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public long? EquipmentEntityKey
        {
            get { return EquipmentEntityKeyField; }
            set { EquipmentEntityKeyField = value; }
        }

        [DataMember]
        public string EquipmentTypeDescription
        {
            get { return EquipmentTypeDescriptionField; }
            set { EquipmentTypeDescriptionField = value; }
        }

        [DataMember]
        public string EquipmentTypeIdentifier
        {
            get { return EquipmentTypeIdentifierField; }
            set { EquipmentTypeIdentifierField = value; }
        }

        [DataMember]
        public bool EquipmentTypeIsPowerUnit
        {
            get { return EquipmentTypeIsPowerUnitField; }
            set { EquipmentTypeIsPowerUnitField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }
    }
}
