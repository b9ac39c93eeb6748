namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// There are no comments for Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerComplianceStatusOptions in the schema.
	/// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveWorkerComplianceStatusOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class RetrieveWorkerComplianceStatusOptions : global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		/// <summary>
		/// This keeps unknown elements for DataContractSerializer round trips. Serializers
		/// honouring [Serializable] skip it.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// An omitted BatchSize reads back as 0. No range is enforced here, so zero and negative
		/// values pass through as set.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int BatchSizeField;
		
		/// <summary>
		/// Both flags default to false when the member is omitted.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ExcludeYesterdayField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OptimizedField;
		
		/// <summary>
		/// Unlike the other option types, this one has no Paged flag. PageIndex and PageSize are
		/// always sent, defaulting to 0 when unset.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageIndexField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int PageSizeField;
		
		/// <summary>
		/// A null array is written as a nil element and an empty one as an empty element. Duplicate
		/// and null entries are kept as given.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string[] WorkerIdentifiersField;

        /// <summary>
        /// There are no comments for ExtensionData in the schema.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData{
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
		/// There are no comments for BatchSize in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int BatchSize
		{
			get
			{
				return this.BatchSizeField;
			}
			set
			{
				this.BatchSizeField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for ExcludeYesterday in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ExcludeYesterday
		{
			get
			{
				return this.ExcludeYesterdayField;
			}
			set
			{
				this.ExcludeYesterdayField = value;
			}
		}
		
		/// <summary>
		/// There are no comments for Optimized in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Optimized
		{
			get
			{
				return this.OptimizedField;
			}
			set
			{
				this.OptimizedField = value;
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
		/// There are no comments for WorkerIdentifiers in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string[] WorkerIdentifiers
		{
			get
			{
				return this.WorkerIdentifiersField;
			}
			set
			{
				this.WorkerIdentifiersField = value;
			}
		}
	}
}
