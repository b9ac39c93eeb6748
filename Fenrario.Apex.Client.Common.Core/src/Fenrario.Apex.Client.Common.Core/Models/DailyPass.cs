namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using System.Runtime.Serialization;
	using Fenrario.Apex.Client.Common.Core.Validation;

	/// <summary>
	/// A pass schedules optimization of a set of orders, as it pertains to a specific period of time.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="DailyPass", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class DailyPass : Fenrario.Apex.Client.Common.Core.Models.Pass, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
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
		/// Determines whether the daily pass is defined with a pass template.
		/// </summary>
		/// <value>A value indicating whether the daily pass is defined with a pass template.</value>
		public bool HasPassTemplate
		{
			get { return this.PassTemplateEntityKey.HasValue; }
		}

		/// <summary>
		/// Determines whether the pass definition should update the pass template when completed.
		/// </summary>
		/// <value>A value indicating whether the pass definition should update the pass template.</value>
		public bool UpdatePassTemplate { get; set; }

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
				TitlePlural = ProjectResources.DailyPassEntityTitlePlural, 
				TitleSingular = ProjectResources.DailyPassEntityTitleSingular, 
				FunctionalGroup = EntityFunctionalGroup.Routing, 
				IconImageSmall = ProjectResources.PassIconImage16x16, 
				HasPermissions = true, 
				HasImportOptions = false, 
				IsCacheable = false,
				HasImportPermission = false,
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
