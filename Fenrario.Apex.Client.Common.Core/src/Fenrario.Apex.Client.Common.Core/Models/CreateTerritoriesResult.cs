#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateTerritoriesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class CreateTerritoriesResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private long[] CreatedTerritoryEntityKeysField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long[] DeletedTerritoryEntityKeysField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfOrdersNotRoutedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfOrdersRoutedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfTerritoriesCreatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfTerritoriesDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int NumberOfTerritoriesModifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteConstraintFlags_ConstraintsEncounteredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long[] UpdatedTerritoryEntityKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] CreatedTerritoryEntityKeys {
            get {
                return this.CreatedTerritoryEntityKeysField;
            }
            set {
                this.CreatedTerritoryEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] DeletedTerritoryEntityKeys {
            get {
                return this.DeletedTerritoryEntityKeysField;
            }
            set {
                this.DeletedTerritoryEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOrdersNotRouted {
            get {
                return this.NumberOfOrdersNotRoutedField;
            }
            set {
                this.NumberOfOrdersNotRoutedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOrdersRouted {
            get {
                return this.NumberOfOrdersRoutedField;
            }
            set {
                this.NumberOfOrdersRoutedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfTerritoriesCreated {
            get {
                return this.NumberOfTerritoriesCreatedField;
            }
            set {
                this.NumberOfTerritoriesCreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfTerritoriesDeleted {
            get {
                return this.NumberOfTerritoriesDeletedField;
            }
            set {
                this.NumberOfTerritoriesDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfTerritoriesModified {
            get {
                return this.NumberOfTerritoriesModifiedField;
            }
            set {
                this.NumberOfTerritoriesModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteConstraintFlags_ConstraintsEncountered {
            get {
                return this.RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set {
                this.RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] UpdatedTerritoryEntityKeys {
            get {
                return this.UpdatedTerritoryEntityKeysField;
            }
            set {
                this.UpdatedTerritoryEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags routeConstraintFlags;
                System.Enum.TryParse(RouteConstraintFlags_ConstraintsEncountered, out routeConstraintFlags);
                return routeConstraintFlags;
            }
            set
            {
                RouteConstraintFlags_ConstraintsEncountered = value.ToString();
            }
        }
    }
}
