namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemperatureFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class TemperatureFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Temperature TemperatureMaxLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Temperature TemperatureMinLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TemperatureTimeMaxLimitField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Temperature TemperatureMaxLimit {
            get {
                return this.TemperatureMaxLimitField;
            }
            set {
                this.TemperatureMaxLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Temperature TemperatureMinLimit {
            get {
                return this.TemperatureMinLimitField;
            }
            set {
                this.TemperatureMinLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TemperatureTimeMaxLimit {
            get {
                return this.TemperatureTimeMaxLimitField;
            }
            set {
                this.TemperatureTimeMaxLimitField = value;
            }
        }
    }
}
