namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ReportParameterDefinition", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ReportParameterDefinition : DataTransferObject {
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ParameterValue[] AvailableValuesField;
        
        [OptionalField()]
        private string NameField;
        
        [OptionalField()]
        private string ParameterUsageType_UsageTypeField;
        
        [OptionalField()]
        private string PromptField;
        
        [OptionalField()]
        private string ReportParameterDefinition_ParameterValueType_ValueTypeField;

        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ParameterValue[] AvailableValues {
            get {
                return this.AvailableValuesField;
            }
            set {
                this.AvailableValuesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ParameterUsageType_UsageType {
            get {
                return this.ParameterUsageType_UsageTypeField;
            }
            set {
                this.ParameterUsageType_UsageTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Prompt {
            get {
                return this.PromptField;
            }
            set {
                this.PromptField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReportParameterDefinition_ParameterValueType_ValueType {
            get {
                return this.ReportParameterDefinition_ParameterValueType_ValueTypeField;
            }
            set {
                this.ReportParameterDefinition_ParameterValueType_ValueTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition.ParameterUsageType UsageType {
            get {
                        Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition.ParameterUsageType outvalue;
                        System.Enum.TryParse(ParameterUsageType_UsageType, out outvalue);
                        return outvalue;
            }
            set {
                ParameterUsageType_UsageType = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition.ParameterValueType ValueType {
            get {
                        Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition.ParameterValueType outvalue;
                        System.Enum.TryParse(ReportParameterDefinition_ParameterValueType_ValueType, out outvalue);
                        return outvalue;
            }
            set {
                ReportParameterDefinition_ParameterValueType_ValueType = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ReportParameterDefinition.ParameterUsageType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ParameterUsageType {
            
            [EnumMemberAttribute()]
            Server,
            [EnumMemberAttribute()]
            Criteria,
            [EnumMemberAttribute()]
            Option,
            }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ReportParameterDefinition.ParameterValueType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ParameterValueType {
            
            [EnumMemberAttribute()]
            Text = 1,
            
            [EnumMemberAttribute()]
            Date,
            
            [EnumMemberAttribute()]
            DateTime,
            
            [EnumMemberAttribute()]
            Integer,
            
            [EnumMemberAttribute()]
            Decimal,
            
            [EnumMemberAttribute()]
            Boolean,
            
            [EnumMemberAttribute()]
            RouteCriteria,
            
            [EnumMemberAttribute()]
            SortBy,
            
            [EnumMemberAttribute()]
            GroupBy,
            [EnumMemberAttribute()]
            RouteTemplateCriteria,
            [EnumMemberAttribute()]
            Unknown,
            [EnumMemberAttribute()]
            Duration,
            [EnumMemberAttribute()]
            Float,
            [EnumMemberAttribute()]
            Long,
            [EnumMemberAttribute()]
            Money,
            [EnumMemberAttribute()]
            Enum,
            [EnumMemberAttribute()]
            LookupTable,
            [EnumMemberAttribute()]
            ListAppend,
        }
    }
}
