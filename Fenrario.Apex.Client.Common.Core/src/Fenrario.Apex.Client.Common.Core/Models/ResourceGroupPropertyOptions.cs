namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceGroupPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.ResourceGroups")]
    [System.SerializableAttribute()]
    public partial class ResourceGroupPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BusinessAccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DriversCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionQuavitecIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrailersCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsersCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehiclesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BusinessAccountId {
            get {
                return this.BusinessAccountIdField;
            }
            set {
                this.BusinessAccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultGroup {
            get {
                return this.DefaultGroupField;
            }
            set {
                this.DefaultGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DriversCount {
            get {
                return this.DriversCountField;
            }
            set {
                this.DriversCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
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
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionRegionDescription {
            get {
                return this.RegionRegionDescriptionField;
            }
            set {
                this.RegionRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionQuavitecId {
            get {
                return this.RegionQuavitecIdField;
            }
            set {
                this.RegionQuavitecIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TrailersCount {
            get {
                return this.TrailersCountField;
            }
            set {
                this.TrailersCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersCount {
            get {
                return this.UsersCountField;
            }
            set {
                this.UsersCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehiclesCount {
            get {
                return this.VehiclesCountField;
            }
            set {
                this.VehiclesCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecId {
            get {
                return this.QuavitecIdField;
            }
            set {
                this.QuavitecIdField = value;
            }
        }
    }
}
