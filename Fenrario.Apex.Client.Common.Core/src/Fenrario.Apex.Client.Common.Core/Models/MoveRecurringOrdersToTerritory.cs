namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveRecurringOrdersToTerritory", Namespace="http://fenrario.com/apex/")]
    public class MoveRecurringOrdersToTerritory : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance[] recurringOrderInstancesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance territoryInstanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AutomaticPlacement placementDtoField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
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
        public RegionContext context
        {
            get
            {
                return this.contextField;
            }
            set
            {
                this.contextField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance[] recurringOrderInstances
        {
            get
            {
                return this.recurringOrderInstancesField;
            }
            set
            {
                this.recurringOrderInstancesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance territoryInstance
        {
            get
            {
                return this.territoryInstanceField;
            }
            set
            {
                this.territoryInstanceField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public AutomaticPlacement placementDto
        {
            get
            {
                return this.placementDtoField;
            }
            set
            {
                this.placementDtoField = value;
            }
        }
    }
}
