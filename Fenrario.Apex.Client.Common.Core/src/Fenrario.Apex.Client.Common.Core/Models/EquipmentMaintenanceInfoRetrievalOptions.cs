namespace Fenrario.Apex.Client.Common.Core.Models
{


	/// <summary>
	/// There are no comments for Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoRetrievalOptions in the schema.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="EquipmentMaintenanceInfoRetrievalOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class EquipmentMaintenanceInfoRetrievalOptions : global::System.Runtime.Serialization.IExtensibleDataObject
	{
		/// <summary>
		/// Unknown elements that DataContractSerializer reads are kept here and written back when
		/// the object is serialized again. That lets members added by a newer sender survive a
		/// round trip through this type. Serializers that honour [Serializable] skip this field, so
		/// binary copies drop that data.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		/// <summary>
		/// The nullable type lets "not sent" stay apart from zero. A missing element deserializes
		/// to null, so a zero-day window must be set explicitly.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<int> DaysInFutureField;
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::Fenrario.Apex.Client.Common.Core.Models.Distance DistanceInFutureField;
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<int> EngineHoursInFutureField;
		/// <summary>
		/// Null leaves the request unscoped by this key. A missing element also reads back as null,
		/// never as 0.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<long> EquipmentPkeyField;
		/// <summary>
		/// PageIndex, PageSize and Paged are plain value types, so they cannot tell "not sent" from
		/// the default. A request that omits them reads back as 0, 0 and false. A caller that wants
		/// paging must set all three.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageIndexField;
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageSizeField;
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PagedField;
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode PropertyInclusionModeField;
		/// <summary>
		/// This is a reference, so it stays null unless a caller or the sender supplies it.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptionsField;
		/// <summary>
		/// A null array and an empty array are distinct on the wire. Null is written as a nil
		/// element and empty as an element with no children, so a receiver may treat "no filter"
		/// and "match nothing" differently.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoState[] StatesField;

		/// <summary>
		/// There are no comments for ExtensionData in the schema.
		/// </summary>
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for DaysInFuture in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> DaysInFuture
		{
			get
			{
				return this.DaysInFutureField;
			}
			set
			{
				this.DaysInFutureField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for DistanceInFuture in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.Distance DistanceInFuture
		{
			get
			{
				return this.DistanceInFutureField;
			}
			set
			{
				this.DistanceInFutureField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for EngineHoursInFuture in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> EngineHoursInFuture
		{
			get
			{
				return this.EngineHoursInFutureField;
			}
			set
			{
				this.EngineHoursInFutureField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for EquipmentPkey in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<long> EquipmentPkey
		{
			get
			{
				return this.EquipmentPkeyField;
			}
			set
			{
				this.EquipmentPkeyField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for PageIndex in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int PageIndex
		{
			get
			{
				return this.PageIndexField;
			}
			set
			{
				this.PageIndexField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for PageSize in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int PageSize
		{
			get
			{
				return this.PageSizeField;
			}
			set
			{
				this.PageSizeField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for Paged in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Paged
		{
			get
			{
				return this.PagedField;
			}
			set
			{
				this.PagedField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for PropertyInclusionMode in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode PropertyInclusionMode
		{
			get
			{
				return this.PropertyInclusionModeField;
			}
			set
			{
				this.PropertyInclusionModeField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for PropertyOptions in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptions
		{
			get
			{
				return this.PropertyOptionsField;
			}
			set
			{
				this.PropertyOptionsField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for States in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoState[] States
		{
			get
			{
				return this.StatesField;
			}
			set
			{
				this.StatesField = value;
			}
		}
	}
}
