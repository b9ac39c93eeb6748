using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    ///<summary>
    /// client representation of the service Account
    ///</summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Account", Namespace="http://vendor.example/apex/DataContracts/")]
    [Serializable()]
    [DebuggerStepThrough()]
    public partial class Account : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity
    {
        /// <summary>
        /// Attributes describing how this entity type appears in the UI.
        /// </summary>
        [NonSerialized()]
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural           = ProjectResources.AccountEntityTitlePlural,
            TitleSingular         = ProjectResources.AccountEntityTitleSingular,
            IconImageSmall        = ProjectResources.AccountIconImageSmall,
            ImportIconImage       = ProjectResources.AccountImportIconImage,
            FunctionalGroup       = EntityFunctionalGroup.Accounts,
            HasPermissions        = true,
            HasImportOptions      = false,
            IsCacheable           = true,
        };

        [NonSerialized]
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        [NonSerialized]
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        ///<summary>
        ///Description
        ///</summary>
        [DataMember()]
        public string Description { get; set; }

        ///<summary>
        ///Identifier
        ///</summary>
        [DataMember()]
        public string Identifier { get; set; }

        /// <summary>
        /// gets/sets whether this instance has been deleted, but kept in storage
        /// </summary>
        [DataMember()]
        public bool IsDeleted { get; set; }

        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }
    }
}
