/*
 * Declares the assign-days pass template as a data contract that adds no fields to
 * StrategicPassTemplate, only a described ToString and static metadata. That metadata marks it as
 * a cacheable, permission-controlled planning entity without delete or import permissions. Its
 * small icon comes from the same resource that AssignDaysPass uses.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The contract name and namespace fix the serialized identity of the template. Renaming either
    /// one changes what the other end must expect when reading it.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AssignDaysPassTemplate", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class AssignDaysPassTemplate : Fenrario.Apex.Client.Common.Core.Models.StrategicPassTemplate {
        
        /// <summary>
        /// Delegates to EntityDescriber with false, so the template's text form follows that helper
        /// exactly as its pass counterpart does.
        /// </summary>
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }

        #region Metadata

        /// <summary>
        /// Readonly data about this entity.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes =
            new EntityTypeAttributes
            {
                TitlePlural = Resources.ProjectResources.AssignDaysPassTemplateEntityTitlePlural,
                TitleSingular = Resources.ProjectResources.AssignDaysPassTemplateEntityTitleSingular,
                FunctionalGroup = EntityFunctionalGroup.Planning,
                IconImageSmall = Resources.ProjectResources.AssignDaysPassTemplateIconImage,
                HasPermissions = true,
                HasImportOptions = false,
                IsCacheable = true,
                HasDeletePermission = false,
                HasImportPermission = false
            };
        #pragma warning restore 1591

        #endregion
    }
}
#pragma warning restore 1591
