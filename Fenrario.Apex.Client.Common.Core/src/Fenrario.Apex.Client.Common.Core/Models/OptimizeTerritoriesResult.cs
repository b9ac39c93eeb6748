#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OptimizeTerritoriesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class OptimizeTerritoriesResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfTerritoriesModifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteConstraintFlags_ConstraintsEncounteredField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfTerritoriesModified {
            get {
                return this.NumberOfTerritoriesModifiedField;
            }
            set {
                this.NumberOfTerritoriesModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteConstraintFlags_ConstraintsEncountered {
            get {
                return this.RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set {
                this.RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags routeConstraintFlags;
                System.Enum.TryParse(RouteConstraintFlags_ConstraintsEncountered, out routeConstraintFlags);
                return routeConstraintFlags;
            }
            set
            {
                RouteConstraintFlags_ConstraintsEncountered = value.ToString();
            }
        }
    }
}
