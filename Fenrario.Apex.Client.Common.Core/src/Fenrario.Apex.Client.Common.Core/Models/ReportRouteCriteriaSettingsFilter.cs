namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="ReportRouteCriteriaSettingsFilter", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class ReportRouteCriteriaSettingsFilter : DataTransferObject
	{
		[OptionalFieldAttribute()]
		private bool ExclusiveField;

		[OptionalFieldAttribute()]
		private ReportRouteCriteriaSettingsFilterType TypeField;

		[OptionalFieldAttribute()]
		private object ValueField;

		[DataMemberAttribute()]
		public bool Exclusive
		{
			get
			{
				return this.ExclusiveField;
			}
			set
			{
				this.ExclusiveField = value;
			}
		}

		[DataMemberAttribute()]
		public ReportRouteCriteriaSettingsFilterType Type
		{
			get
			{
				return this.TypeField;
			}
			set
			{
				this.TypeField = value;
			}
		}

		[DataMemberAttribute()]
		public object Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				this.ValueField = value;
			}
		}

		[DataContractAttribute(Name="ReportRouteCriteriaSettingsFilter.ReportRouteCriteriaSettingsFilterType", Namespace="http://fenrario.com/apex/DataContracts/")]
		public enum ReportRouteCriteriaSettingsFilterType
		{
			[EnumMemberAttribute()]
			RouteState = 0,

			[EnumMemberAttribute()]
			CriteriaType = 1,
		}

		[DataContractAttribute(Name="ReportRouteCriteriaSettingsFilter.ReportRoutePlanType", Namespace="http://fenrario.com/apex/DataContracts/")]
		public enum ReportRoutePlanType
		{
			[EnumMemberAttribute()]
			Unplanned = 0,
		}
	}
}
