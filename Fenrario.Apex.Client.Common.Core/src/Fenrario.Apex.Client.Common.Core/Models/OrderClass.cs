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
	/// Defines the OrderClass entity.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="OrderClass", Namespace="http://vendor.example/apex/DataContracts/")]
	[Serializable()]
	[DebuggerStepThrough()]
	public partial class OrderClass : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity {

		/// <summary>
		/// Attributes describing how this entity type appears in the UI.
		/// </summary>
		[NonSerialized()]
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural			= ProjectResources.OrderClassEntityTitlePlural,
			TitleSingular		= ProjectResources.OrderClassEntityTitleSingular,
			IconImageSmall		= ProjectResources.OrderClassIconImageSmall,
			ImportIconImage     = ProjectResources.OrderClassImportIconImage,
			FunctionalGroup		=  EntityFunctionalGroup.Orders,
			HasPermissions      = true,
			HasImportOptions	=  false,
			IsCacheable         = true
		};

		[NonSerialized]
		public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
		[NonSerialized]
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

		public OrderClass()
			: base()
		{
            EquipmentTypeRestriction = new EquipmentTypeRestriction();
		}

		/// <summary>
		/// gets/sets the description of this instance
		/// </summary>
		[DataMember()]
		public string Description { get; set; }

		/// <summary>
		/// Order Class Equipment Type Restrictions: 0 Include Empty List: All Equipment Types 
		/// </summary>
		[DataMember()]
		public EquipmentTypeRestriction EquipmentTypeRestriction { get; set; }

		/// <summary>
		/// gets/sets the identifying text of this instance
		/// </summary>
		[DataMember()]
		public string Identifier { get; set; }

		/// <summary>
		/// gets/sets whether this instance has been deleted, but kept in storage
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
