#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
	using System;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TerritoryEquipmentType", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public class TerritoryEquipmentType : TerritoryEquipmentBase {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EquipmentTypeEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long EquipmentTypeEntityKey {
			get {
				return this.EquipmentTypeEntityKeyField;
			}
			set {
				this.EquipmentTypeEntityKeyField = value;
			}
		}
		
	}

}

#pragma warning restore 1591
