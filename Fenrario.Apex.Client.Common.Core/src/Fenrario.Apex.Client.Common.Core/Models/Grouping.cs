#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Grouping", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class Grouping : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionDescriber[] DimensionDescribersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupByRouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupByTransactionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionDescriber[] DimensionDescribers {
            get {
                return this.DimensionDescribersField;
            }
            set {
                this.DimensionDescribersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupByRoute {
            get {
                return this.GroupByRouteField;
            }
            set {
                this.GroupByRouteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupByTransaction {
            get {
                return this.GroupByTransactionField;
            }
            set {
                this.GroupByTransactionField = value;
            }
        }
    }
}

#pragma warning restore 1591
