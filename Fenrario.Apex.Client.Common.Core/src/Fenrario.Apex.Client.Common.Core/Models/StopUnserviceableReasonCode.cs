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
	[DataContract(Name = "StopUnserviceableReasonCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class StopUnserviceableReasonCode : ReasonCodeBase, IEntityTypeAttributesAware, IStandardDescribableEntity, IDescribableEntity
	{
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.StopUnserviceableReasonCodeTitlePlural,
			TitleSingular = ProjectResources.StopUnserviceableReasonCodeTitleSingular,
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
