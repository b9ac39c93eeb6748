namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="StopAlertOption", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class StopAlertOption : AlertOption
	{
		[OptionalFieldAttribute()]
		private StopAlertFlags FlagField;

		[OptionalFieldAttribute()]
		private AlertParameter ParameterField;

		[DataMemberAttribute()]
		public StopAlertFlags Flag
		{
			get
			{
				return this.FlagField;
			}
			set
			{
				this.FlagField = value;
			}
		}

		[DataMemberAttribute()]
		public AlertParameter Parameter
		{
			get
			{
				return this.ParameterField;
			}
			set
			{
				this.ParameterField = value;
			}
		}
	}
}
