namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "RouteTemplateEquipmentPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteTemplateEquipmentPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BeginAtStopEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndAtStopEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentDescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentIdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeEntityKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeIdentifierField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeginAtStopEntityKey
        {
            get
            {
                return this.BeginAtStopEntityKeyField;
            }
            set
            {
                this.BeginAtStopEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndAtStopEntityKey
        {
            get
            {
                return this.EndAtStopEntityKeyField;
            }
            set
            {
                this.EndAtStopEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentDescription
        {
            get
            {
                return this.EquipmentDescriptionField;
            }
            set
            {
                this.EquipmentDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentEntityKey
        {
            get
            {
                return this.EquipmentEntityKeyField;
            }
            set
            {
                this.EquipmentEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentIdentifier
        {
            get
            {
                return this.EquipmentIdentifierField;
            }
            set
            {
                this.EquipmentIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeEntityKey
        {
            get
            {
                return this.EquipmentTypeEntityKeyField;
            }
            set
            {
                this.EquipmentTypeEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeIdentifier
        {
            get
            {
                return this.EquipmentTypeIdentifierField;
            }
            set
            {
                this.EquipmentTypeIdentifierField = value;
            }
        }
    }
}
