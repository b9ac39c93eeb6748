namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PropertyExportTemplatePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class PropertyExportTemplatePropertyOptions : PropertyTransferTemplatePropertyOptions
	{
		[OptionalFieldAttribute()]
		private bool RightJustifiedField;

		[DataMemberAttribute()]
		public bool RightJustified
		{
			get
			{
				return this.RightJustifiedField;
			}
			set
			{
				this.RightJustifiedField = value;
			}
		}
	}
}
