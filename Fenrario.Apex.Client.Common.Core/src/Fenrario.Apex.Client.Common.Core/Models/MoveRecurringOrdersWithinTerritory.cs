namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveRecurringOrdersWithinTerritory", Namespace="http://fenrario.com/apex/")]
    public class MoveRecurringOrdersWithinTerritory : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance[] recurringOrderInstancesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OnDayOrWeekPlacement placementField;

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

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public OnDayOrWeekPlacement placement
        {
            get
            {
                return this.placementField;
            }
            set
            {
                this.placementField = value;
            }
        }
    }
}
