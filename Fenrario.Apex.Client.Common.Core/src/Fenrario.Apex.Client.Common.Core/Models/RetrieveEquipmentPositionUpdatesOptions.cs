namespace Fenrario.Apex.Client.Common.Core.Models
{
	
	
	/// <summary>
	/// There are no comments for Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentPositionUpdatesOptions in the schema.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveEquipmentPositionUpdatesOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class RetrieveEquipmentPositionUpdatesOptions : global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// This keeps unknown elements for DataContractSerializer round trips. Serializers
		/// honouring [Serializable] skip it.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// The Kind of each DateTime decides how it is written. Utc gets a Z suffix, Local gets its
		/// offset, and Unspecified gets neither. Mixed kinds across AsOfDateTime, StartDateTime and
		/// EndDateTime can shift the window seen by the receiver. No ordering between start and end
		/// is checked.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<global::System.DateTime> AsOfDateTimeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<global::System.DateTime> EndDateTimeField;
		
		/// <summary>
		/// These are value types, so an omitted member reads back as 0 or false. A request with
		/// Paged false still carries PageIndex and PageSize.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageIndexField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageSizeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PagedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<global::System.DateTime> StartDateTimeField;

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
		/// There are no comments for AsOfDateTime in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> AsOfDateTime
		{
			get
			{
				return this.AsOfDateTimeField;
			}
			set
			{
				this.AsOfDateTimeField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for EndDateTime in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> EndDateTime
		{
			get
			{
				return this.EndDateTimeField;
			}
			set
			{
				this.EndDateTimeField = value;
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
		/// There are no comments for StartDateTime in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> StartDateTime
		{
			get
			{
				return this.StartDateTimeField;
			}
			set
			{
				this.StartDateTimeField = value;
			}
		}
	}
}
