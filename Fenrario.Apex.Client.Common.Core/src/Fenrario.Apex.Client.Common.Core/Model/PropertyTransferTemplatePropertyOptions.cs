namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PropertyExportTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PropertySendOrderTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PropertyImportTemplatePropertyOptions))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PropertyTransferTemplatePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyTransferTemplatePropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LengthField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaskField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SequenceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartOffSetField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Length
        {
            get
            {
                return this.LengthField;
            }
            set
            {
                this.LengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Mask
        {
            get
            {
                return this.MaskField;
            }
            set
            {
                this.MaskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sequence
        {
            get
            {
                return this.SequenceField;
            }
            set
            {
                this.SequenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartOffSet
        {
            get
            {
                return this.StartOffSetField;
            }
            set
            {
                this.StartOffSetField = value;
            }
        }
    }
}
