namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	/// <summary>
	/// Describes the nature of the dimension 
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DimensionDescriber", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[KnownType(typeof(WeekYearDimensionDescriber))]
	[KnownType(typeof(OperationsUnitDimensionDescriber))]
	[KnownType(typeof(TimeDimensionDescriber))]
	[KnownType(typeof(SecondaryDimensionDescriber))]
	[Serializable()]
	public class DimensionDescriber : DataTransferObject {
	}
}
