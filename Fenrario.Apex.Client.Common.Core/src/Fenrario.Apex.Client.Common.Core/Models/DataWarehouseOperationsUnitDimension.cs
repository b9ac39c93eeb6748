namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;
	using Fenrario.Apex.Client.Common.Core.Resources;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DataWarehouseOperationsUnitDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
	[System.SerializableAttribute()]
	public partial class DataWarehouseOperationsUnitDimension : AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
	{
		[OptionalFieldAttribute()]
		private string DescriptionField;

		[OptionalFieldAttribute()]
		private string IdentifierField;

		[OptionalFieldAttribute()]
		private System.Nullable<long> ParentEntityKeyField;

		[DataMemberAttribute()]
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

		[DataMemberAttribute()]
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

		[DataMemberAttribute()]
		public System.Nullable<long> ParentEntityKey
		{
			get
			{
				return this.ParentEntityKeyField;
			}
			set
			{
				this.ParentEntityKeyField = value;
			}
		}

		/// <summary>
		/// The operations units below this one, filled by the client when it builds the operations unit tree.
		/// </summary>
		public System.Collections.Generic.List<DataWarehouseOperationsUnitDimension> Children { get; set; }

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.DataWarehouseOperationsUnitDimensionTitlePlural,
			TitleSingular = ProjectResources.DataWarehouseOperationsUnitDimensionTitleSingular,
			FunctionalGroup = EntityFunctionalGroup.Administration,
			HasPermissions = false,
			IsCacheable = true
		};
	}
}
