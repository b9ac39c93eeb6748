namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderClassifiedServiceTimeDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceLocationServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SKUServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeTypeServiceTimeDetail))]
    public class OrderClassifiedServiceTimeDetail : Fenrario.Apex.Client.Common.Core.Models.ServiceTimeDetail {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderClassIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderClassEntityKey {
            get {
                return this.OrderClassEntityKeyField;
            }
            set {
                this.OrderClassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderClassIdentifier {
            get {
                return this.OrderClassIdentifierField;
            }
            set {
                this.OrderClassIdentifierField = value;
            }
        }
        public OrderClassifiedServiceTimeDetail() {
            var orderClassEntityKey = SingleRegionContext.Current.Region.Defaults.OrderClassEntityKey;
            if ((orderClassEntityKey.HasValue == true)) {
                this.OrderClassEntityKey = orderClassEntityKey.Value;
            }
        }
        public Fenrario.Apex.Client.Common.Core.Models.OrderClass OrderClass {
            get {
                return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Fenrario.Apex.Client.Common.Core.Models.OrderClass>(OrderClassEntityKey, false, false);
            }
            set {
                this.OrderClassEntityKey = value.EntityKey;
                this.RaisePropertyChanged("OrderClass");
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule OrderClassValidator = new Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.OrderClassTitle
        };
    }
}
