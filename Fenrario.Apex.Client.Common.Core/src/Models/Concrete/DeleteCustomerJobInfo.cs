/*
 * Status record for a multi-stage job: on top of JobInfo it carries an overall decimal progress, a
 * DeleteCustomerResult and a current stage. The stage is stored as text and exposed as the
 * DeleteCustomerStage enum through Stage.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[DataContract(Name = "DeleteCustomerJobInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DeleteCustomerJobInfo : JobInfo {
		[OptionalField]
		private string DeleteCustomerStage_StageField;

		[OptionalField]
		private decimal OverallPercentCompleteField;

		[OptionalField]
		private DeleteCustomerResult ResultField;

		[DataMember()]
		public string DeleteCustomerStage_Stage {
			get { return this.DeleteCustomerStage_StageField; }
			set { this.DeleteCustomerStage_StageField = value; }
		}

		[DataMember()]
		public decimal OverallPercentComplete {
			get { return this.OverallPercentCompleteField; }
			set { this.OverallPercentCompleteField = value; }
		}

		[DataMember()]
		public DeleteCustomerResult Result {
			get { return this.ResultField; }
			set { this.ResultField = value; }
		}

		[DataMember]
		public DeleteCustomerStage Stage {
			get {
				DeleteCustomerStage value;
				// Null or unparseable stage text yields the zero-valued stage, since the TryParse
				// result is discarded.
				System.Enum.TryParse(DeleteCustomerStage_Stage, out value);
				return value;
			}
			// Writing Stage replaces DeleteCustomerStage_Stage with the member's name; both are
			// data members, so the stage is serialized in two forms.
			set { DeleteCustomerStage_Stage = value.ToString(); }
		}
	}
}
