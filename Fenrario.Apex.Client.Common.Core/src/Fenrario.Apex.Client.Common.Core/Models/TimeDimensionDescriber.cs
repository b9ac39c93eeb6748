namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	/// <summary>
	/// Defines the time dimension and its subtyped values
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="TimeDimensionDescriber", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class TimeDimensionDescriber : DimensionDescriber {
		
		[OptionalField()]
		private bool SecondaryTimeUnitSpecifiedField;
		
		[OptionalField()]
		private string TimeUnit_SecondaryTimeUnitField;
		
		[OptionalField()]
		private string TimeUnit_TimeUnitField;
		
		[DataMember()]
		public bool SecondaryTimeUnitSpecified {
			get {
				return SecondaryTimeUnitSpecifiedField;
			}
			set {
				SecondaryTimeUnitSpecifiedField = value;
			}
		}
		
		[DataMember()]
		public string TimeUnit_SecondaryTimeUnit {
			get {
				return TimeUnit_SecondaryTimeUnitField;
			}
			set {
				TimeUnit_SecondaryTimeUnitField = value;
			}
		}
		
		[DataMember()]
		public string TimeUnit_TimeUnit {
			get {
				return TimeUnit_TimeUnitField;
			}
			set {
				TimeUnit_TimeUnitField = value;
			}
		}
		
		[DataMember()]
		public TimeUnit SecondaryTimeUnit
		{
			get
			{
				TimeUnit temp;
				Enum.TryParse<TimeUnit>(TimeUnit_SecondaryTimeUnit, out temp);
				return temp;
			}
			set
			{
				this.TimeUnit_SecondaryTimeUnit = value.ToString();
			}
		}
		
		[DataMember()]
		public TimeUnit TimeUnit
		{
            get
            {
                TimeUnit temp;
                Enum.TryParse<TimeUnit>(TimeUnit_TimeUnit, out temp);
                return temp;
            }
            set
			{
				TimeUnit_TimeUnit = value.ToString();
			}
		}
	}
}
