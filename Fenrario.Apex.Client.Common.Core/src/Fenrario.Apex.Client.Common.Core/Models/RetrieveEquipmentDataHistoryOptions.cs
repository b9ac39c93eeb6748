namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// There are no comments for Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentDataHistoryOptions in the schema.
	/// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveEquipmentDataHistoryOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class RetrieveEquipmentDataHistoryOptions : global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// This keeps unknown elements for DataContractSerializer round trips. Serializers
		/// honouring [Serializable] skip it.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// DataContractSerializer writes a Utc value with a Z suffix, a Local value with its
		/// offset, and an Unspecified value with neither. The Kind set on these DateTimes therefore
		/// decides how the receiver reads the instant. Nothing here checks StartDateTime against
		/// EndDateTime.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<global::System.DateTime> AsOfDateTimeField;
		
		/// <summary>
		/// A null Bookmark is written as a nil element and an empty string as an empty element. The
		/// two are not interchangeable.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string BookmarkField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<global::System.DateTime> EndDateTimeField;
		
		/// <summary>
		/// A null value means the member was not sent. No range is enforced here, so zero or
		/// negative values pass through as set.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::System.Nullable<int> MaxDataIntervalInSecondsField;
		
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
		/// There are no comments for Bookmark in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Bookmark
		{
			get
			{
				return this.BookmarkField;
			}
			set
			{
				this.BookmarkField = value;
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
		/// There are no comments for MaxDataIntervalInSeconds in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> MaxDataIntervalInSeconds
		{
			get
			{
				return this.MaxDataIntervalInSecondsField;
			}
			set
			{
				this.MaxDataIntervalInSecondsField = value;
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
