namespace Fenrario.Apex.Client.Common.Core.Models
{
	
	
	/// <summary>
	/// There are no comments for Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusResults in the schema.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveCurrentEquipmentStatusResults", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class RetrieveCurrentEquipmentStatusResults : global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// This keeps unknown elements for DataContractSerializer round trips. Serializers
		/// honouring [Serializable] skip it.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Null and empty are written differently, so a reader should handle both before using
		/// Length.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private global::Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatus[] ItemsField;
		
		/// <summary>
		/// Nothing here ties PageIndex, PageSize, TotalItems or TotalPages to Items.Length or to
		/// each other. They hold whatever the sender wrote.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageIndexField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageSizeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PagedField;
		
		/// <summary>
		/// The totals are long while the page fields are int. Narrowing a total to int for page
		/// arithmetic loses any value above int.MaxValue.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long TotalItemsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long TotalPagesField;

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
		/// There are no comments for Items in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::Fenrario.Apex.Client.Common.Core.Models.CurrentEquipmentStatus[] Items
		{
			get
			{
				return this.ItemsField;
			}
			set
			{
				this.ItemsField = value;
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
		/// There are no comments for TotalItems in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long TotalItems
		{
			get
			{
				return this.TotalItemsField;
			}
			set
			{
				this.TotalItemsField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for TotalPages in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long TotalPages
		{
			get
			{
				return this.TotalPagesField;
			}
			set
			{
				this.TotalPagesField = value;
			}
		}
	}
}
