namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class LocationDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountDimensionPropertyOptions AccountOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseLocationType_LocationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAggregateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceLocationCategoryDimensionPropertyOptions ServiceLocationCategoryOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Account {
            get {
                return this.AccountField;
            }
            set {
                this.AccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountDimensionPropertyOptions AccountOptions {
            get {
                return this.AccountOptionsField;
            }
            set {
                this.AccountOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionIdentifier {
            get {
                return this.CreatedInRegionIdentifierField;
            }
            set {
                this.CreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseLocationType_LocationType {
            get {
                return this.DataWarehouseLocationType_LocationTypeField;
            }
            set {
                this.DataWarehouseLocationType_LocationTypeField = value;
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
        public bool IsAggregate {
            get {
                return this.IsAggregateField;
            }
            set {
                this.IsAggregateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationIdentifier {
            get {
                return this.LocationIdentifierField;
            }
            set {
                this.LocationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationCategory {
            get {
                return this.ServiceLocationCategoryField;
            }
            set {
                this.ServiceLocationCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceLocationCategoryDimensionPropertyOptions ServiceLocationCategoryOptions {
            get {
                return this.ServiceLocationCategoryOptionsField;
            }
            set {
                this.ServiceLocationCategoryOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationType {
            get {
                return this.DataWarehouseLocationType_LocationType;
            }
            set {
                this.DataWarehouseLocationType_LocationType = value;
            }
        }
    }
}
