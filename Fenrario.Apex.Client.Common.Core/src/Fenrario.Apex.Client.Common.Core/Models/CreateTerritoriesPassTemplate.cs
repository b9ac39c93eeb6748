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
    [DataContract(Name = "CreateTerritoriesPassTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CreateTerritoriesPassTemplate : StrategicPassTemplate
    {
        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.CreateTerritoriesPassTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.CreateTerritoriesPassTemplateEntityTitleSingular,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            IconImageSmall = ProjectResources.CreateTerritoriesPassTemplateIconImage,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasDeletePermission = false,
            HasImportPermission = false
        };
    }
}
