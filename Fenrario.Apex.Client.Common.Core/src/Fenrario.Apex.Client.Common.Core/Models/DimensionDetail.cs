namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	/// <summary>
	/// The dimension detail defines the type of dimension and its particular values in the result data
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DimensionDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[KnownType(typeof(DimensionKeyDetail))]
	[KnownType(typeof(BooleanDimensionDetail))]
	[KnownType(typeof(EnumDimensionDetail))]
	[KnownType(typeof(TimeVarianceDimensionDetail))]
	[KnownType(typeof(PlannedAndActualDimensionDetail))]
	[KnownType(typeof(LocationTypeDimensionDetail))]
	[KnownType(typeof(NumericDimensionDetail))]
	[KnownType(typeof(SecondaryDimensionDetail))]
	[KnownType(typeof(StringDimensionDetail))]
	[Serializable()]
	public class DimensionDetail : DataTransferObject {
		
		[OptionalField()]
		private DimensionDescriber DimensionDescriberField;
		
		/// <summary>
		/// Defines the nature of the dimension
		/// </summary>
		[DataMember()]
		public DimensionDescriber DimensionDescriber {
			get {
				return DimensionDescriberField;
			}
			set {
				DimensionDescriberField = value;
			}
		}
	}
}
