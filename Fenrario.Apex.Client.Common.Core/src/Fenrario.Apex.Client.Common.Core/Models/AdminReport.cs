#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminReport", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administr" +
        "ation.DataContracts")]
    [System.SerializableAttribute()]
    public class AdminReport : AggregateRootEntity  {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition[] ParameterDefinitionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameterDefinition[] ParameterDefinitions {
            get {
                return this.ParameterDefinitionsField;
            }
            set {
                this.ParameterDefinitionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType_Type {
            get {
                return this.ReportType_TypeField;
            }
            set {
                this.ReportType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportType Type {
            get {
                ReportType enumValue;
                System.Enum.TryParse<ReportType>(ReportType_Type, out enumValue);
                return enumValue;
            }
            set {
                ReportType_Type = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="AdminReport.ReportType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Service" +
            "s.Administration.DataContracts")]
        public enum ReportType
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomerActivity = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TomTomUsage = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            GooglePageView = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InrixUsage = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PartnerActivity = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            HEREUsage = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomerUsage = 6,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomerActivityExtendedWeekly = 7,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CustomerActivityExtendedMonthly = 8,
        }
    }
}

#pragma warning restore 1591
