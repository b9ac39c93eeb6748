/*
 * Groups an array of CustomFormAssignment records with an array of CustomFormInfo definitions into
 * one serializable data contract, each exposed through a plain get/set pair.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomFormAssignmentResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomFormAssignmentResult : DataTransferObject {
        
        /// <summary>
        /// Either array is null when it is not set or is absent from the data. Nothing here pairs
        /// an assignment with a form, though both types carry a long CustomFormEntityKey a caller
        /// can match on.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private CustomFormAssignment[] AssignmentsField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private CustomFormInfo[] FormsField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomFormAssignment[] Assignments {
            get {
                return this.AssignmentsField;
            }
            set {
                this.AssignmentsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomFormInfo[] Forms {
            get {
                return this.FormsField;
            }
            set {
                this.FormsField = value;
            }
        }
    }
}

#pragma warning restore 1591
