/*
 * Extends the shared JobInfo status with a double progress value and a
 * NavigationReportAuditResult, both optional data members.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "NavigationReportAuditJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class NavigationReportAuditJobInfo : JobInfo {
		[OptionalField]
		private double PercentCompleteField;

		[OptionalField]
		private NavigationReportAuditResult ResultField;

		/// <summary>
		/// Progress is kept as a double here, whereas some sibling job records use a decimal
		/// OverallPercentComplete.
		/// </summary>
		[DataMember()]
		public double PercentComplete {
			get { return this.PercentCompleteField; }
			set { this.PercentCompleteField = value; }
		}

		[DataMember()]
		public NavigationReportAuditResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}
	}
}
