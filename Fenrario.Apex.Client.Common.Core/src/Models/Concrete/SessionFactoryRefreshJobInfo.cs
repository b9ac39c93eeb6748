/*
 * Adds a decimal overall progress and a SessionFactoryRefreshResult to the JobInfo status, both
 * optional data members that stay 0 or null when a payload omits them.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "SessionFactoryRefreshJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class SessionFactoryRefreshJobInfo : JobInfo {
		[OptionalField]
		private decimal OverallPercentCompleteField;

		[OptionalField]
		private SessionFactoryRefreshResult ResultField;

		/// <summary>
		/// Decimal rather than double, so it is exact for values such as 12.5.
		/// </summary>
		[DataMember()]
		public decimal OverallPercentComplete {
			get { return this.OverallPercentCompleteField; }
			set { this.OverallPercentCompleteField = value; }
		}

		[DataMember()]
		public SessionFactoryRefreshResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}
	}
}
