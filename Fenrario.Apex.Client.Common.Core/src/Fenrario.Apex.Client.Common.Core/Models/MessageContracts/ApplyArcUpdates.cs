using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name="ApplyArcUpdates", Namespace="http://fenrario.com/apex/")]
    public class ApplyArcUpdates : IExtensibleDataObject
    {
        
        [System.NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext regionContextField;

        [OptionalField()]
        private ApplyArcUpdatesCriteria criteriaField;

        [OptionalField()]
        private ApplyArcUpdatesOptions optionsField;

        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember(IsRequired = false)]
        public RegionContext regionContext
        {
            get { return this.regionContextField; }
            set { this.regionContextField = value; }
        }

        [DataMember(IsRequired = false, Order = 1)]
        public ApplyArcUpdatesCriteria criteria
        {
            get { return this.criteriaField; }
            set { this.criteriaField = value; }
        }

        [DataMember(IsRequired = false, Order = 2)]
        public ApplyArcUpdatesOptions options
        {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }
    }
}
