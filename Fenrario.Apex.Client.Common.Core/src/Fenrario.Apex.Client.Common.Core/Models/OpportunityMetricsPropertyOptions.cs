#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models

{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	

	[DebuggerStepThrough()]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Serializable()]
	[DataContract(Name="OpportunityMetricsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class OpportunityMetricsPropertyOptions : object, IExtensibleDataObject
	{
		
		[NonSerialized()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool DistanceField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool NumberOfRoutesField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool TimeField;
		
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Distance {
			get {
				return this.DistanceField;
			}
			set {
				this.DistanceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool NumberOfRoutes {
			get {
				return this.NumberOfRoutesField;
			}
			set {
				this.NumberOfRoutesField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Time {
			get {
				return this.TimeField;
			}
			set {
				this.TimeField = value;
			}
		}
	}
}

#pragma warning restore 1591
