namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="OBD2TroubleCodeEventPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class OBD2TroubleCodeEventPropertyOptions : DiagnosticTroubleCodeEventPropertyOptions
	{
		[OptionalFieldAttribute()]
		private bool TroubleCodeField;

		[DataMemberAttribute()]
		public bool TroubleCode
		{
			get
			{
				return this.TroubleCodeField;
			}
			set
			{
				this.TroubleCodeField = value;
			}
		}
	}
}
