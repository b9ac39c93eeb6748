namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using Fenrario.Apex.Client.Common.Core.Tools;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrintTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class PrintTemplate : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ContentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Contents {
            get {
                return this.ContentsField;
            }
            set {
                this.ContentsField = value;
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

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        // Provides data binding support for EntityTypeAttributes via XAML
        public static readonly EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.PrintTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.PrintTemplateEntityTitleSingular,
            IconImageSmall = ProjectResources.PrintTemplateIconImage,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportPermission = false,
            HasImportOptions = false,
            IsCacheable = true
        };
        
        public static readonly IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        
        public static readonly DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule { Required = true };
    }
}
