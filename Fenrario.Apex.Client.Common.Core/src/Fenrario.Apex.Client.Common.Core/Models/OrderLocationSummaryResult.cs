/*
 * Pairs an order's key and its deleted and unassigned flags with the OrderLocationResult for that
 * order, as a WCF data contract that only stores values.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
	
	
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="OrderLocationSummaryResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
		"tracts")]
	[global::System.SerializableAttribute()]
	public class OrderLocationSummaryResult : object, global::System.Runtime.Serialization.IExtensibleDataObject
	{
		
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Independent flags; nothing here stops both from being true.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsDeletedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsUnassignedField;
		
		/// <summary>
		/// Defaults to 0 when omitted, so 0 cannot be told apart from a missing key.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long OrderEntityKeyField;
		
		/// <summary>
		/// May be null, for example when omitted from the payload, so check it before reading its
		/// distances or times.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.OrderLocationResult ResultField;
		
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsUnassigned
		{
			get
			{
				return this.IsUnassignedField;
			}
			set
			{
				this.IsUnassignedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long OrderEntityKey
		{
			get
			{
				return this.OrderEntityKeyField;
			}
			set
			{
				this.OrderEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OrderLocationResult Result
		{
			get
			{
				return this.ResultField;
			}
			set
			{
				this.ResultField = value;
			}
		}
	}
}
