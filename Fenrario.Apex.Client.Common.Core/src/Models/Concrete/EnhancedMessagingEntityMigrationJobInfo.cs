/*
 * Adds a double progress value and an EnhancedMessagingEntityMigrationJobResult to the inherited
 * JobInfo status, each an optional data member left at 0 or null when missing.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "EnhancedMessagingEntityMigrationJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EnhancedMessagingEntityMigrationJobInfo : JobInfo {
		[OptionalField]
		private double PercentCompleteField;

		[OptionalField]
		private EnhancedMessagingEntityMigrationJobResult ResultField;

		[DataMember()]
		public double PercentComplete {
			get { return this.PercentCompleteField; }
			set { this.PercentCompleteField = value; }
		}

		/// <summary>
		/// Null until assigned; no code in this type fills it.
		/// </summary>
		[DataMember()]
		public EnhancedMessagingEntityMigrationJobResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}
	}
}
