namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OBD2TroubleCodeEvent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class OBD2TroubleCodeEvent : Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEvent {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TroubleCodeField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TroubleCode {
            get {
                return this.TroubleCodeField;
            }
            set {
                this.TroubleCodeField = value;
            }
        }
    }
}
