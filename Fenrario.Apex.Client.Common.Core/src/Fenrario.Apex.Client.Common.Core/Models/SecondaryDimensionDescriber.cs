namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	/// <summary>
	/// Describes a secondary dimension description for the measure point
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="SecondaryDimensionDescriber", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class SecondaryDimensionDescriber : DimensionDescriber {
		
		[OptionalField()]
		private string AttributeNameField;
		
		[OptionalField()]
		private string DataWarehouseSecondaryDimensionType_SecondaryDimensionField;
		
		[DataMember()]
		public string AttributeName {
			get {
				return AttributeNameField;
			}
			set {
				AttributeNameField = value;
			}
		}
		
		[DataMember()]
		public string DataWarehouseSecondaryDimensionType_SecondaryDimension {
			get {
				return DataWarehouseSecondaryDimensionType_SecondaryDimensionField;
			}
			set {
				DataWarehouseSecondaryDimensionType_SecondaryDimensionField = value;
			}
		}
		
		[DataMember()]
		public DataWarehouseSecondaryDimensionType SecondaryDimension
		{
			get
			{
                DataWarehouseSecondaryDimensionType temp;
                Enum.TryParse<DataWarehouseSecondaryDimensionType>(DataWarehouseSecondaryDimensionType_SecondaryDimension, out temp);
                return temp;

			}
			set
			{
				DataWarehouseSecondaryDimensionType_SecondaryDimension = value.ToString();
			}
		}
	}
}
