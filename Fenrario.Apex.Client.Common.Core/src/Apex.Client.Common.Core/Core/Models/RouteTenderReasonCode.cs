using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The ap.client library provides
    /// a class with attributes for uor entity RouteTenderReasonCode
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RouteTenderReasonCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RouteTenderReasonCode : ReasonCodeBase, IEntityTypeAttributesAware, IStandardDescribableEntity, IDescribableEntity
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            IconImageSmall = ProjectResources.RouteTenderImage16x16,
            TitlePlural = ProjectResources.RouteTenderReasonCodeTitlePlural,
            TitleSingular = ProjectResources.RouteTenderReasonCodeTitleSingular,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = true,
            HasImportPermission = false
        };

        /// <summary>
        /// Describes the model.
        /// </summary>
        /// <returns>Human readable string representation.</returns>
        public override string ToString()
        {
            return EntityDescriber.Describe(this, useShortForm: false);
        }
    }
}
