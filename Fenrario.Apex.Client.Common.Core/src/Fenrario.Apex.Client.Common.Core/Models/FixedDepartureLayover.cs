namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="FixedDepartureLayover", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class FixedDepartureLayover : LayoverDeparture
	{
		[OptionalFieldAttribute()]
		private string DepartureTimeField;

		[DataMemberAttribute()]
		public string DepartureTime
		{
			get
			{
				return this.DepartureTimeField;
			}
			set
			{
				this.DepartureTimeField = value;
			}
		}
	}
}
