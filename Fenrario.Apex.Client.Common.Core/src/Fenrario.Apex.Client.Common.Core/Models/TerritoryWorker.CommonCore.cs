#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
	using System;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TerritoryWorker", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public class TerritoryWorker : DomainEntity {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int IndexField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long WorkerEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Index {
			get {
				return this.IndexField;
			}
			set {
				this.IndexField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long WorkerEntityKey {
			get {
				return this.WorkerEntityKeyField;
			}
			set {
				this.WorkerEntityKeyField = value;
			}
		}
		
	}

}

#pragma warning restore 1591
