namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationEquipmentTypeRestriction", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationEquipmentTypeRestriction : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentEntityIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeRestriction RestrictionField;
        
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
        public string ParentEntityIdentifier {
            get {
                return this.ParentEntityIdentifierField;
            }
            set {
                this.ParentEntityIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentTypeRestriction Restriction {
            get {
                return this.RestrictionField;
            }
            set {
                this.RestrictionField = value;
            }
        }
        public ServiceLocationEquipmentTypeRestriction() {
            Restriction = new EquipmentTypeRestriction();
            var orderClassEntityKey = SingleRegionContext.Current.Region.Defaults.OrderClassEntityKey;
            if ((orderClassEntityKey.HasValue == true)) {
                this.OrderClassEntityKey = orderClassEntityKey.Value;
            }
        }
        public Fenrario.Apex.Client.Common.Core.Models.OrderClass OrderClass {
            get {
                return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Fenrario.Apex.Client.Common.Core.Models.OrderClass>(this.OrderClassEntityKey, false, false);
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
