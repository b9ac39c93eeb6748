namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="FixedDurationLayover", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class FixedDurationLayover : LayoverDeparture
	{
		[OptionalFieldAttribute()]
		private System.TimeSpan DurationField;

		[DataMemberAttribute()]
		public System.TimeSpan Duration
		{
			get
			{
				return this.DurationField;
			}
			set
			{
				this.DurationField = value;
			}
		}
	}
}
