#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
	using System;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TerritoryEquipmentBase", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TerritoryEquipment))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TerritoryEquipmentType))]
	[System.SerializableAttribute()]
	public class TerritoryEquipmentBase : DomainEntity {
		
		
	}

}

#pragma warning restore 1591
