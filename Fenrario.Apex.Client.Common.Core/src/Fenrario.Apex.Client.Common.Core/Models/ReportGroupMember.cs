using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ReportGroupMember", Namespace = "http://contracts.example/apex/DataContracts/")]
	public class ReportGroupMember : DomainEntity
	{
		[OptionalField]
		private long ReportEntityKeyField;

		[OptionalField]
		private ReportGroupMemberParameter[] ReportGroupMemberParametersField;

		[DataMember]
		public long ReportEntityKey
		{
			get { return ReportEntityKeyField; }
			set { ReportEntityKeyField = value; }
		}

		[DataMember]
		public ReportGroupMemberParameter[] ReportGroupMemberParameters
		{
			get { return ReportGroupMemberParametersField; }
			set { ReportGroupMemberParametersField = value; }
		}
	}
}
