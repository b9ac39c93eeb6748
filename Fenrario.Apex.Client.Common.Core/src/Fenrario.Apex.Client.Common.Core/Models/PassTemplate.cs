namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Base.Persistence;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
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
	[System.Runtime.Serialization.DataContractAttribute(Name="PassTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DailyPassTemplate))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StrategicPassTemplate))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.AssignDaysPassTemplate))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CreateTerritoriesPassTemplate))]
	public class PassTemplate : RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity
	{
		
		[OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.PassAttributes CommonAttributesField;
		
		[OptionalField()]
		private string DescriptionField;
		
		[OptionalField()]
		private string IdentifierField;
		
		[OptionalField()]
		private bool IsDeletedField;

		/// <summary>
		/// Gets or sets the CommonAttributes.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.PassAttributes CommonAttributes
		{
			get
			{
				return this.CommonAttributesField;
			}
			set
			{
				this.CommonAttributesField = value;
			}
		}

		/// <summary>
		/// Gets or sets the Description.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Description
		{
			get
			{
				return this.DescriptionField;
			}
			set
			{
				this.DescriptionField = value;
			}
		}

		/// <summary>
		/// Gets or sets the Identifier.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier
		{
			get
			{
				return this.IdentifierField;
			}
			set
			{
				this.IdentifierField = value;
			}
		}

		/// <summary>
		/// Gets or sets the IsDeleted.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsDeleted
		{
			get
			{
				return this.IsDeletedField;
			}
			set
			{
				this.IsDeletedField = value;
			}
		}
		
		/// <summary>
		/// Base entity type metadata.
		/// </summary>
		public static EntityTypeAttributes BaseEntityTypeAttributes = new EntityTypeAttributes()
				{ 
				TitlePlural = ProjectResources.PassTemplateEntityTitlePlural, 
				TitleSingular = ProjectResources.PassTemplateEntityTitleSingular, 
				IconImageSmall = ProjectResources.PassTemplatesIconSmall, 
				FunctionalGroup = EntityFunctionalGroup.Routing, 
				HasPermissions = false, 
				HasImportOptions = false, 
				HasImportPermission = false,
				IsCacheable = true,
				HasRelatedEntityDisplaySettings = false,
				};
	}
}
