namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	///A class containing the results of updating arcs, one for each arc in the order the arcs were sent.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="UpdateArcsResults")]
	[Serializable()]
	public class UpdateArcsResults : object, IExtensibleDataObject {

		[NonSerialized()]
		private ExtensionDataObject extensionDataField;

		[OptionalField()]
		private UpdateArcResult[] UpdatedArcsResultsField;

		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[DataMember()]
		public UpdateArcResult[] UpdatedArcsResults {
			get {
				return this.UpdatedArcsResultsField;
			}
			set {
				this.UpdatedArcsResultsField = value;
			}
		}
	}

	/// <summary>
	///A class containing the result of updating one arc: the error, when the update failed.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="UpdateArcResult")]
	[Serializable()]
	public class UpdateArcResult : object, IExtensibleDataObject {

		[NonSerialized()]
		private ExtensionDataObject extensionDataField;

		[OptionalField()]
		private UpdateArcErrorInfo ErrorInfoField;

		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[DataMember()]
		public UpdateArcErrorInfo ErrorInfo {
			get {
				return this.ErrorInfoField;
			}
			set {
				this.ErrorInfoField = value;
			}
		}
	}

	/// <summary>
	///A class containing the error of an arc update and the validation failures behind it.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="UpdateArcErrorInfo")]
	[Serializable()]
	public class UpdateArcErrorInfo : object, IExtensibleDataObject {

		[NonSerialized()]
		private ExtensionDataObject extensionDataField;

		[OptionalField()]
		private ErrorCode ErrorCodeField;

		[OptionalField()]
		private ValidationFailure[] ValidationFailuresField;

		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[DataMember()]
		public ErrorCode ErrorCode {
			get {
				return this.ErrorCodeField;
			}
			set {
				this.ErrorCodeField = value;
			}
		}

		[DataMember()]
		public ValidationFailure[] ValidationFailures {
			get {
				return this.ValidationFailuresField;
			}
			set {
				this.ValidationFailuresField = value;
			}
		}
	}

	/// <summary>
	///A class containing the details of the nodes retrieved, one for each node asked for.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="RetrieveNodesDetailResults")]
	[Serializable()]
	public class RetrieveNodesDetailResults : object, IExtensibleDataObject {

		[NonSerialized()]
		private ExtensionDataObject extensionDataField;

		[OptionalField()]
		private RetrieveNodeDetailResult[] DetailResultsField;

		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[DataMember()]
		public RetrieveNodeDetailResult[] DetailResults {
			get {
				return this.DetailResultsField;
			}
			set {
				this.DetailResultsField = value;
			}
		}
	}

	/// <summary>
	///A class containing the detail of one node: the node with its attached arcs.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="RetrieveNodeDetailResult")]
	[Serializable()]
	public class RetrieveNodeDetailResult : object, IExtensibleDataObject {

		[NonSerialized()]
		private ExtensionDataObject extensionDataField;

		[OptionalField()]
		private MapNode mapNodeField;

		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}

		[DataMember()]
		public MapNode mapNode {
			get {
				return this.mapNodeField;
			}
			set {
				this.mapNodeField = value;
			}
		}
	}
}
