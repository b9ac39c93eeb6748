namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	/// <summary>
	/// Describes a worker dimension in the data warehouse
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseWorkerDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class DataWarehouseWorkerDimension : AggregateRootEntity {
		[OptionalField()]
		private string CreatedInRegionIdentifierField;
		
		[OptionalField()]
		private bool IsAggregateField;
		
		[OptionalField()]
		private PersonName NameField;
		
		[OptionalField()]
		private string WorkerIdentifierField;
		
		/// <summary>
		/// The Region the entity was created in for communication to the data hub
		/// </summary>
		[DataMember()]
		public string CreatedInRegionIdentifier {
			get {
				return CreatedInRegionIdentifierField;
			}
			set {
				CreatedInRegionIdentifierField = value;
			}
		}
		
		[DataMember()]
		public bool IsAggregate {
			get {
				return IsAggregateField;
			}
			set {
				IsAggregateField = value;
			}
		}
		
		/// <summary>
		/// The first name, last name in a datatype of PersonName
		/// </summary>
		[DataMember()]
		public PersonName Name {
			get {
				return NameField;
			}
			set {
				NameField = value;
			}
		}
		
		/// <summary>
		/// The system key
		/// </summary>
		[DataMember()]
		public string WorkerIdentifier {
			get {
				return WorkerIdentifierField;
			}
			set {
				WorkerIdentifierField = value;
			}
		}
	}
}
