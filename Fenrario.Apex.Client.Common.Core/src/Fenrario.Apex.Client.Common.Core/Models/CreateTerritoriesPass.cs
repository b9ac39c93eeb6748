namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Base.Persistence;
	using Fenrario.Base;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using System.Runtime.Serialization;

	/// <summary>
	/// A pass schedules optimization of a set of orders, as it pertains to a specific period of time.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CreateTerritoriesPass", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class CreateTerritoriesPass : Fenrario.Apex.Client.Common.Core.Models.StrategicPass
	{
		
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
		public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
				{ 
				TitlePlural = ProjectResources.CreateTerritoriesPassEntityTitlePlural, 
				TitleSingular = ProjectResources.CreateTerritoriesPassEntityTitleSingular, 
				FunctionalGroup = EntityFunctionalGroup.Planning, 
				IconImageSmall = ProjectResources.CreateTerritoriesPassTemplateIconImage, 
				HasPermissions = true, 
				HasImportOptions = false, 
				IsCacheable = true,
				HasDeletePermission = false,
				HasImportPermission = false,
				};
	}
}
