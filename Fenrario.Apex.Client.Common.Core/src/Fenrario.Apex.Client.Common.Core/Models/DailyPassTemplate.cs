namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Base.Persistence;
	using Fenrario.Apex.Client.Common.Core.Validation;
	using Fenrario.Base;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using System.Runtime.Serialization;

	/// <summary>
	/// A pass schedules optimization of a set of orders, as it pertains to a specific period of time.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="DailyPassTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class DailyPassTemplate : Fenrario.Apex.Client.Common.Core.Models.PassTemplate, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
	{
		
		[OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.DailyPassAttributes DailyAttributesField;

		/// <summary>
		/// Gets or sets the DailyAttributes.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.DailyPassAttributes DailyAttributes
		{
			get
			{
				return this.DailyAttributesField;
			}
			set
			{
				this.DailyAttributesField = value;
			}
		}

		/// <summary>
		/// Describes the current entity instance using a combination of identifier and description.
		/// </summary>
		/// <returns>A formatted description of the current entity.</returns>
		public override string ToString()
		{
			return EntityDescriber.Describe(this, false);
		}
		
		/// <summary>
		/// Entity type metadata.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
				{ 
				TitlePlural = ProjectResources.PassTemplateEntityTitlePlural, 
				TitleSingular = ProjectResources.PassTemplateEntityTitleSingular, 
				IconImageSmall = ProjectResources.PassTemplatesIconSmall, 
				FunctionalGroup = EntityFunctionalGroup.Routing, 
				HasPermissions = true, 
				HasImportOptions = false, 
				IsCacheable = true,
				HasRelatedEntityDisplaySettings = false,
				};

		/// <summary>
		/// Provides identifier validation.
		/// </summary>
		public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

		/// <summary>
		/// Provides description validation.
		/// </summary>
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
	}
}
