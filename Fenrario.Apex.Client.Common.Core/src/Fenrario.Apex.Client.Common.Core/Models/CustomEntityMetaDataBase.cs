using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CustomEntityMetaData", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CustomEntityMetaData : AggregateRootEntity, IEntityTypeAttributesAware, IDescribableEntity
    {
        [OptionalField]
        private CustomEntityPropertyMetaData[] CustomEntityPropertiesField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private string DisplayNameField;
        [OptionalField]
        private string DomainEntityNameField;
        [OptionalField]
        private string NameField;

        [DataMember]
        public CustomEntityPropertyMetaData[] CustomEntityProperties
        {
            get { return CustomEntityPropertiesField; }
            set { CustomEntityPropertiesField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public string DisplayName
        {
            get { return DisplayNameField; }
            set { DisplayNameField = value; }
        }

        [DataMember]
        public string DomainEntityName
        {
            get { return DomainEntityNameField; }
            set { DomainEntityNameField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.CustomEntityMetaDataTitlePlural,
            TitleSingular = ProjectResources.CustomEntityMetaDataTitleSingular,
            IconImageSmall = ProjectResources.CustomEntityMetaDataIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            IsCacheable = true,
            HasPermissions = false,
            HasImportOptions = false
        };

        public static StringValidationRule NameValidator = new StringValidationRule
        {
            ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataNameTitle,
            MaxLength = 128,
            AllowNullValue = false,
            AllowSpaces = false,
            Required = true
        };

        public EntityComparableList<CustomEntityPropertyMetaData> CustomEntitiesCollection => new EntityComparableList<CustomEntityPropertyMetaData>
        {
            Items = new List<CustomEntityPropertyMetaData>(CustomEntityProperties ?? new CustomEntityPropertyMetaData[0])
        };

        public string Identifier => String.Format(ProjectResources.CustomEntityDescription, Name);

        public string LocalizedName => CustomizableEntities.CustomizableEntitiesLookup.ContainsKey(Name)
            ? CustomizableEntities.CustomizableEntitiesLookup[Name]?.Title
            : Name;

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
