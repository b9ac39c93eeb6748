namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="AlertOption", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	[KnownTypeAttribute(typeof(RouteAlertOption))]
	[KnownTypeAttribute(typeof(StopAlertOption))]
	[KnownTypeAttribute(typeof(StopTemplateAlertOption))]
	[KnownTypeAttribute(typeof(UnassignedOrderGroupAlertOption))]
	public partial class AlertOption : DataTransferObject
	{
		[OptionalFieldAttribute()]
		private Color ColorField;

		[OptionalFieldAttribute()]
		private bool EnabledField;

		[DataMemberAttribute()]
		public Color Color
		{
			get
			{
				return this.ColorField;
			}
			set
			{
				this.ColorField = value;
			}
		}

		[DataMemberAttribute()]
		public bool Enabled
		{
			get
			{
				return this.EnabledField;
			}
			set
			{
				this.EnabledField = value;
			}
		}
	}
}
