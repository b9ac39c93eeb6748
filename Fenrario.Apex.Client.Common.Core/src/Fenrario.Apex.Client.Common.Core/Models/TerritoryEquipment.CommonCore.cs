#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
	using System;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TerritoryEquipment", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public class TerritoryEquipment : TerritoryEquipmentBase {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EquipmentEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long EquipmentEntityKey {
			get {
				return this.EquipmentEntityKeyField;
			}
			set {
				this.EquipmentEntityKeyField = value;
			}
		}
		
	}

}

#pragma warning restore 1591
