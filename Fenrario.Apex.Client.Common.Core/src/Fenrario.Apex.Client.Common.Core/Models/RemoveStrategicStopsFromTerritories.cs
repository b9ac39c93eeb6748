namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveStrategicStopsFromTerritories", Namespace="http://fenrario.com/apex/")]
    public class RemoveStrategicStopsFromTerritories : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MoveStrategicStopsParameters moveStrategicStopsParametersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance[] territoryInstancesField;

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
        public MoveStrategicStopsParameters moveStrategicStopsParameters
        {
            get
            {
                return this.moveStrategicStopsParametersField;
            }
            set
            {
                this.moveStrategicStopsParametersField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance[] territoryInstances
        {
            get
            {
                return this.territoryInstancesField;
            }
            set
            {
                this.territoryInstancesField = value;
            }
        }
    }
}
