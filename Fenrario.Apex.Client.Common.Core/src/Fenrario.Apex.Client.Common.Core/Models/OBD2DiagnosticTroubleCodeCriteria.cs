namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="OBD2DiagnosticTroubleCodeCriteria", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class OBD2DiagnosticTroubleCodeCriteria : DiagnosticTroubleCodeCriteria
	{
		[OptionalFieldAttribute()]
		private string CodeField;

		[DataMemberAttribute()]
		public string Code
		{
			get
			{
				return this.CodeField;
			}
			set
			{
				this.CodeField = value;
			}
		}
	}
}
