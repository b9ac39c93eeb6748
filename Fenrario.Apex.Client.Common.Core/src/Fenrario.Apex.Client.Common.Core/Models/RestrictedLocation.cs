namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    using Fenrario.Apex.Client.Common.Core.Tools;

    #endregion

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RestrictedLocation", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RestrictedLocation : Location
    {
        /// <summary>
        /// Return a string representation of this object.
        /// </summary>
        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Resources.ProjectResources.RestrictedStopTitlePlural,
            TitleSingular = Resources.ProjectResources.RestrictedStopTitleSingular,
            IconImageSmall = Resources.ProjectResources.RestrictedStopIconImage16x16,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = false
        };
    }
}
