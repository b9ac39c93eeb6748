#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Core.Interfaces;
    using Core.Tools;
    using Core.Validation;
    using Core.Resources;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StrategicPassTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(AssignDaysPassTemplate))]
    [KnownType(typeof(CreateTerritoriesPassTemplate))]
    public partial class StrategicPassTemplate : PassTemplate, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.StrategicPassTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.StrategicPassTemplateEntityTitleSingular,
            IconImageSmall = ProjectResources.PassTemplatesIconSmall,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
    }
}
