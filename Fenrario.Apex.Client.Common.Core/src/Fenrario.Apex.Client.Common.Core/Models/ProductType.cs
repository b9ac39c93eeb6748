namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductType", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ProductType : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Windows.Media.Color ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Windows.Media.Color Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        // Provides data binding support for EntityTypeAttributes via XAML
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.ProductTypeEntityTitlePlural,
            TitleSingular = ProjectResources.ProductTypeEntityTitleSingular,
            IconImageSmall = ProjectResources.ProductTypeIconImage16x16,
            ImportIconImage = ProjectResources.ProductTypeImportIconImage16x16,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable=true,
        };
        
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
    }
}
