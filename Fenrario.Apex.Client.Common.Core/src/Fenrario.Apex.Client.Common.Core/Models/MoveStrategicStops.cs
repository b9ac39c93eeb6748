namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveStrategicStops", Namespace="http://fenrario.com/apex/")]
    public class MoveStrategicStops : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MoveStrategicStopsParameters moveStrategicStopsParametersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Placement placementDtoField;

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
        public Placement placementDto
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
