#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkArcVisualInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkArcVisualInfoPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndZLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RenderingCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShapePointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartZLevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndZLevel {
            get {
                return EndZLevelField;
            }
            set {
                EndZLevelField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RenderingCode {
            get {
                return RenderingCodeField;
            }
            set {
                RenderingCodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShapePoints {
            get {
                return ShapePointsField;
            }
            set {
                ShapePointsField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartZLevel {
            get {
                return StartZLevelField;
            }
            set {
                StartZLevelField = value;
            }
        }
    }
}

#pragma warning restore 1591
