namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchRecurringOrderServicePattern", Namespace="http://fenrario.com/apex/")]
    public class SwitchRecurringOrderServicePattern : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RegionContext contextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SwitchRecurringOrderServicePatternParameters switchRecurringOrderServicePatternParametersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RecurringOrderPlacement placementField;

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
        public SwitchRecurringOrderServicePatternParameters switchRecurringOrderServicePatternParameters
        {
            get
            {
                return this.switchRecurringOrderServicePatternParametersField;
            }
            set
            {
                this.switchRecurringOrderServicePatternParametersField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public RecurringOrderPlacement placement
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
