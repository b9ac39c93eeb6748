namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="OpportunityMetrics", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OpportunityMetrics : DataTransferObject {
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance DistanceField;

        [OptionalField()]
        private int NumberOfRoutesField;

        [OptionalField()]
        private System.TimeSpan TimeField;

        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }

        [DataMemberAttribute()]
        public int NumberOfRoutes {
            get {
                return this.NumberOfRoutesField;
            }
            set {
                this.NumberOfRoutesField = value;
            }
        }

        [DataMemberAttribute()]
        public System.TimeSpan Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
    }
}
