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
    /// <summary>
    /// Defines the PackageType entity.
    /// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="PackageType", Namespace="http://vendor.example/apex/DataContracts/")]
    [Serializable()]
    [DebuggerStepThrough()]
    public partial class PackageType : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity {

		/// <summary>
		/// Attributes describing how this entity type appears in the UI.
		/// </summary>
		[NonSerialized()]
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
			TitlePlural			=  ProjectResources.PackageTypeEntityTitlePlural,
			TitleSingular		=  ProjectResources.PackageTypeEntityTitleSingular,
			IconImageSmall		=  ProjectResources.PackageTypeIconImageSmall,
			ImportIconImage		=  ProjectResources.PackageTypeImportIconImage,
			FunctionalGroup		=  EntityFunctionalGroup.Orders,
			HasPermissions      =  true,
			HasImportOptions	=  false,
			IsCacheable         =  false,
			IsSmartSearchable	= true
		};

		[NonSerialized]
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
		[NonSerialized]
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
		[NonSerialized]
        public static DoubleValidationRule EquivalencyFactorValidator = new DoubleValidationRule
		{
			MinValue = 0.0,
			MaxValue =  9999999.9999,
			ValidatedProperty = ProjectResources.EquivalencyFactorTitle,
			Precision = 4
		};

        public PackageType()
            : base()
        {
            
        }

        /// <summary>
        /// gets/sets the description of this instance
        /// </summary>
        [DataMember()]
        public string Description { get; set; }

        /// <summary>
        /// gets/sets a relative factor that can be used by the system to calculate the number of items of a specific package type when an SKU is used
        /// </summary>
        [DataMember()]
        public double EquivalencyFactor { get; set; }
        
        /// <summary>
        /// gets/sets the identifying text of this instance
        /// </summary>
        [DataMember()]
        public string Identifier { get; set; }
        
        /// <summary>
        /// gets/sets whether this entity has been deleted, but kept in storage
        /// </summary>
        [DataMember()]
        public bool IsDeleted { get; set; }

        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }

        public override string ToString()
        {
             return EntityDescriber.Describe(this);
        }
    }
}
