/*
 * Adds to the inherited JobInfo status a double progress value and a
 * BelbemexOneV3CredentialMigrationJobResult, each an optional data member that stays 0 or null
 * when absent from a payload.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "BelbemexOneV3CredentialMigrationJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class BelbemexOneV3CredentialMigrationJobInfo : JobInfo {
		[OptionalField]
		private double PercentCompleteField;

		[OptionalField]
		private BelbemexOneV3CredentialMigrationJobResult ResultField;

		/// <summary>
		/// Nothing in this type limits the range of this value.
		/// </summary>
		[DataMember()]
		public double PercentComplete {
			get { return this.PercentCompleteField; }
			set { this.PercentCompleteField = value; }
		}

		[DataMember()]
		public BelbemexOneV3CredentialMigrationJobResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}
	}
}
