namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "MapVendorPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MapVendorPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
}
