/*
 * Describes a depot record from the data warehouse as a serializable data contract: a description,
 * an identifier, a region identifier, an optional operations-unit dimension key and an optional
 * disabled date. Each DataMember property reads and writes its backing field directly, so
 * DataContractSerializer works with the property names while serialization under [Serializable]
 * works with the fields. The OptionalField marks let that field-based deserialization succeed when
 * a stream lacks one of these fields, leaving it at its default.
 */
#pragma warning disable CS1591
namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// <para>Part of the data warehouse API</para>
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseDepot", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class DataWarehouseDepot : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity
	{
		
		[global::System.Runtime.Serialization.OptionalField()]
		private string DescriptionField;

		/// <summary>
		/// Null means no disabled date was supplied; a value is kept as given, with no time zone or
		/// range handling.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private System.Nullable<System.DateTime> DisabledDateField;

		[global::System.Runtime.Serialization.OptionalField()]
		private string IdentifierField;

		/// <summary>
		/// Null and zero are distinct values here, and nothing converts one into the other.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private System.Nullable<long> OperationsUnitDimensionEntityKeyField;

		[global::System.Runtime.Serialization.OptionalField()]
		private string RegionIdentifierField;

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Description
		{
			get => this.DescriptionField;
			set => this.DescriptionField = value;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> DisabledDate
		{
			get => this.DisabledDateField;
			set => this.DisabledDateField = value;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier
		{
			get => this.IdentifierField;
			set => this.IdentifierField = value;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> OperationsUnitDimensionEntityKey
		{
			get => this.OperationsUnitDimensionEntityKeyField;
			set => this.OperationsUnitDimensionEntityKeyField = value;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string RegionIdentifier
		{
			get => this.RegionIdentifierField;
			set => this.RegionIdentifierField = value;
		}
	}
}
