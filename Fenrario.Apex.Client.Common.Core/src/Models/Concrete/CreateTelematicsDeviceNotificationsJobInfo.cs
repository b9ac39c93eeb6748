/*
 * Carries a double progress value and a CreateTelematicsDeviceNotificationsResult on top of the
 * JobInfo state, times and failure reason, so one object reports both progress and outcome.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "CreateTelematicsDeviceNotificationsJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class CreateTelematicsDeviceNotificationsJobInfo : JobInfo {
		[OptionalField]
		private double PercentCompleteField;

		[OptionalField]
		private CreateTelematicsDeviceNotificationsResult ResultField;

		/// <summary>
		/// A payload that omits this member leaves it at 0.
		/// </summary>
		[DataMember()]
		public double PercentComplete {
			get { return this.PercentCompleteField; }
			set { this.PercentCompleteField = value; }
		}

		[DataMember()]
		public CreateTelematicsDeviceNotificationsResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}
	}
}
