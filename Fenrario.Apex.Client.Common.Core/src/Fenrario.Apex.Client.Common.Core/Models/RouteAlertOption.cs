namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="RouteAlertOption", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class RouteAlertOption : AlertOption
	{
		[OptionalFieldAttribute()]
		private RouteAlertFlags FlagField;

		[DataMemberAttribute()]
		public RouteAlertFlags Flag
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
	}
}
