using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "J1587MessageIdentifier", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class J1587MessageIdentifier : DataTransferObject
    {
        
        [OptionalField()]
        private int CodeField;
        
        [OptionalField()]
        private string DescriptionField;
        
        [OptionalField()]
        private string DiagnosticTroubleCodeClassification_ClassificationField;

        [DataMember()]
        public int Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }

        [DataMember()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMember()]
        public string DiagnosticTroubleCodeClassification_Classification {
            get {
                return this.DiagnosticTroubleCodeClassification_ClassificationField;
            }
            set {
                this.DiagnosticTroubleCodeClassification_ClassificationField = value;
            }
        }

        [DataMember()]
        public DiagnosticTroubleCodeClassification Classification {
            get {
                DiagnosticTroubleCodeClassification result;
                Enum.TryParse(DiagnosticTroubleCodeClassification_Classification, out result);
                return result;
            }
            set {
                DiagnosticTroubleCodeClassification_Classification = value.ToString();
            }
        }
    }
}
