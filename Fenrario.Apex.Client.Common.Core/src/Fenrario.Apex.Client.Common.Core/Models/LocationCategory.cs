using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationCategory", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LocationCategory : VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Color ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }

        /// <summary>
        /// This is used to return a bool that returns true if the entity should default to visible in all regions.
        /// </summary>
        /// <returns>True if we should default the entity to visible in all regions, otherwise, false.</returns>
        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }


        ///<summary>
        ///Produce a string representation of the object
        ///</summary>
        ///<returns>String representation of the object.</returns>
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }

        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes 
        {
			TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LocationCategoryEntityTitlePlural,
			TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LocationCategoryEntityTitleSingular,
			IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LocationCategoryIconImageSmall,
			ImportIconImage = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LocationCategoryImportIconImage,
            FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();
        
        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule();
    }
}
