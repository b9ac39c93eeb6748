namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using Fenrario.Apex.Client.Common.Core.Tools;

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "QuantityReasonCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class QuantityReasonCode : ReasonCodeBase, IEntityTypeAttributesAware, IStandardDescribableEntity, IDescribableEntity
	{
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			IconImageSmall = ProjectResources.QuantityReasonCodeIconImageSmall,
			TitlePlural = ProjectResources.QuantityReasonCodeEntityTitlePlural,
			TitleSingular = ProjectResources.QuantityReasonCodeEntityTitleSingular,
			FunctionalGroup = EntityFunctionalGroup.Dispatching,
			HasPermissions = true,
			HasImportOptions = false,
			IsCacheable = true,
			HasRelatedEntityDisplaySettings = true,
			HasImportPermission = false
		};

		[OptionalField]
		private string QuantityType_QuantityTypesField;

		[DataMember]
		public string QuantityType_QuantityTypes
		{
			get { return this.QuantityType_QuantityTypesField; }
			set { this.QuantityType_QuantityTypesField = value; }
		}

		/// <summary>
		/// The kinds of quantity this reason code can be given for.
		/// </summary>
		public QuantityType QuantityTypes
		{
			get
			{
				QuantityType result;
				Enum.TryParse(this.QuantityType_QuantityTypes, out result);
				return result;
			}
			set { this.QuantityType_QuantityTypes = value.ToString(); }
		}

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
