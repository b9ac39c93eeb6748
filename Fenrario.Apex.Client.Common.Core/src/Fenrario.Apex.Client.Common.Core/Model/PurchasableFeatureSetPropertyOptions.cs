namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "PurchasableFeatureSetPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PurchasableFeatureSetPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListOfPurchasableFeaturesEx_PurchasableFeaturesField;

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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ListOfPurchasableFeaturesEx_PurchasableFeatures
        {
            get
            {
                return this.ListOfPurchasableFeaturesEx_PurchasableFeaturesField;
            }
            set
            {
                this.ListOfPurchasableFeaturesEx_PurchasableFeaturesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasableFeatures
        {
            get
            {
                return this.ListOfPurchasableFeaturesEx_PurchasableFeatures;
            }
            set
            {
                this.ListOfPurchasableFeaturesEx_PurchasableFeatures = value;
            }
        }
    }
}
