namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	/// <summary>
	/// A temperature event detects a Celsius temperature measurement which is then converted to a magnitude and type
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseTemperatureException", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class DataWarehouseTemperatureException : DataWarehouseTelematicsEvent {
		
		[OptionalField()]
		private Temperature TemperatureField;
		
		/// <summary>
		/// The dimension for temperature categorization
		/// </summary>
		[DataMember()]
		public Temperature Temperature {
			get {
				return TemperatureField;
			}
			set {
				TemperatureField = value;
			}
		}
	}
}
