#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapDataset", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administ" +
        "ration.DataContracts")]
    [System.SerializableAttribute()]
    public class MapDataset : AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HistoricVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MapVendorEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapVendorIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RootPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutenetVersionField;
        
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
        public bool Disabled {
            get {
                return this.DisabledField;
            }
            set {
                this.DisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HistoricVendor {
            get {
                return this.HistoricVendorField;
            }
            set {
                this.HistoricVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MapVendorEntityKey {
            get {
                return this.MapVendorEntityKeyField;
            }
            set {
                this.MapVendorEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapVendorIdentifier {
            get {
                return this.MapVendorIdentifierField;
            }
            set {
                this.MapVendorIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapVersion {
            get {
                return this.MapVersionField;
            }
            set {
                this.MapVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootPath {
            get {
                return this.RootPathField;
            }
            set {
                this.RootPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutenetVersion {
            get {
                return this.RoutenetVersionField;
            }
            set {
                this.RoutenetVersionField = value;
            }
        }

        // Extended Properties

        public MapVendor MapVendor {
            get { return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<MapVendor>(MapVendorEntityKey, false, false); }
            set {
                MapVendorEntityKey = value.EntityKey;
                RaisePropertyChanged("MapVendor");
            }
        }

        // ToString Method
     
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }

		// Additional Attributes

        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes { TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MapDatasetEntityTitlePlural, TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MapDatasetEntityTitleSingular, IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.AccountImportIconImage, HasImportOptions = false, HasPermissions = false, IsCacheable = true, HasRelatedEntityDisplaySettings = false };

		// Additional Validation Rules

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();

        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule();

    }
}

#pragma warning restore 1591
