namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomEntityPropertyMetaDataPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CustomEntityPropertyMetaDataPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CalculatedCustomEntityPropertySourceInfoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CalculatedCustomEntityPropertySourceInfoPropertyOptions CalculatedCustomEntityPropertySourceInfoOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomEntityPropertyCalculationMethod_CalculationMethodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CustomEntityPropertyType_DataTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DisplayNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsCalculatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LengthField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MaxValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MinValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegularExpressionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalculatedCustomEntityPropertySourceInfo {
            get {
                return this.CalculatedCustomEntityPropertySourceInfoField;
            }
            set {
                this.CalculatedCustomEntityPropertySourceInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CalculatedCustomEntityPropertySourceInfoPropertyOptions CalculatedCustomEntityPropertySourceInfoOptions {
            get {
                return this.CalculatedCustomEntityPropertySourceInfoOptionsField;
            }
            set {
                this.CalculatedCustomEntityPropertySourceInfoOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomEntityPropertyCalculationMethod_CalculationMethod {
            get {
                return this.CustomEntityPropertyCalculationMethod_CalculationMethodField;
            }
            set {
                this.CustomEntityPropertyCalculationMethod_CalculationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomEntityPropertyType_DataType {
            get {
                return this.CustomEntityPropertyType_DataTypeField;
            }
            set {
                this.CustomEntityPropertyType_DataTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCalculated {
            get {
                return this.IsCalculatedField;
            }
            set {
                this.IsCalculatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxValue {
            get {
                return this.MaxValueField;
            }
            set {
                this.MaxValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinValue {
            get {
                return this.MinValueField;
            }
            set {
                this.MinValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegularExpression {
            get {
                return this.RegularExpressionField;
            }
            set {
                this.RegularExpressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalculationMethod {
            get {
                return this.CustomEntityPropertyCalculationMethod_CalculationMethod;
            }
            set {
                this.CustomEntityPropertyCalculationMethod_CalculationMethod = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataType {
            get {
                return this.CustomEntityPropertyType_DataType;
            }
            set {
                this.CustomEntityPropertyType_DataType = value;
            }
        }
    }
}
