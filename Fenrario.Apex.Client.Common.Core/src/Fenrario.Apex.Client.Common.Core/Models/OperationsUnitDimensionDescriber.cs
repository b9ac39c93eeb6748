namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
    /// <summary>
    /// Defines an Operationsunit dimension type
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="OperationsUnitDimensionDescriber", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class OperationsUnitDimensionDescriber : DimensionDescriber {
		
		[OptionalField()]
		private long LevelEntityKeyField;
		
		[OptionalField()]
		private int OperationsUnitGranularityField;
		
		[DataMember()]
		public long LevelEntityKey {
			get {
				return LevelEntityKeyField;
			}
			set {
				LevelEntityKeyField = value;
			}
		}
		
		[DataMember()]
		public int OperationsUnitGranularity {
			get {
				return OperationsUnitGranularityField;
			}
			set {
				OperationsUnitGranularityField = value;
			}
		}
	}
}
