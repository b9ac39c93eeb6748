namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="StopTemplateAlertOption", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class StopTemplateAlertOption : AlertOption
	{
		[OptionalFieldAttribute()]
		private StopTemplateAlertFlags FlagField;

		[OptionalFieldAttribute()]
		private AlertParameter ParameterField;

		[DataMemberAttribute()]
		public StopTemplateAlertFlags Flag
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
