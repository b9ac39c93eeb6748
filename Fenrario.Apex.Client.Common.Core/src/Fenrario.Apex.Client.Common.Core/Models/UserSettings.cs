#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Runtime.Serialization;
    

    /// <summary>
        /// Application-defined user configuration settings
        /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSettings", Namespace="http://fenrario.com/apex/DataContracts/")]

    public class UserSettings : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AutomaticallyComputeTollCostsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasurementOptions MeasurementOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AutomaticallyComputeTollCosts {
            get {
                return this.AutomaticallyComputeTollCostsField;
            }
            set {
                this.AutomaticallyComputeTollCostsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasurementOptions MeasurementOptions {
            get {
                return this.MeasurementOptionsField;
            }
            set {
                this.MeasurementOptionsField = value;
            }
        }
    }
}
#pragma warning restore 1591
