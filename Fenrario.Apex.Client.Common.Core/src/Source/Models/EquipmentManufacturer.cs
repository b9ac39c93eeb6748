using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentManufacturer", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class EquipmentManufacturer: BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EquipmentManufacturerEntityTitlePlural,
            TitleSingular = ProjectResources.EquipmentManufacturerEntityTitleSingular,
            IconImageSmall = ProjectResources.EquipmentManufacturerIconImageSmall,
            ImportIconImage = ProjectResources.EquipmentManufacturerIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportPermission = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        [OptionalField]
        private bool AllowEditingField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private string QuavitecIdentifierField;

        public EquipmentManufacturer() : base()
        {
        }

        /// <summary>Validator for <see cref="Identifier"/>.</summary>
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        /// <summary>Validator for <see cref="Description"/>.</summary>
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        [DataMember]
        public bool AllowEditing
        {
            get => this.AllowEditingField;

            set => this.AllowEditingField = value;
        }

        [DataMember]
        public string Description
        {
            get => this.DescriptionField;

            set => this.DescriptionField = value;
        }

        [DataMember]
        public string Identifier
        {
            get => this.IdentifierField;

            set => this.IdentifierField = value;
        }

        [DataMember]
        public bool IsDeleted
        {
            get => this.IsDeletedField;

            set => this.IsDeletedField = value;
        }

        [DataMember]
        public string QuavitecIdentifier
        {
            get => this.QuavitecIdentifierField;

            set => this.QuavitecIdentifierField = value;
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
    }
}
