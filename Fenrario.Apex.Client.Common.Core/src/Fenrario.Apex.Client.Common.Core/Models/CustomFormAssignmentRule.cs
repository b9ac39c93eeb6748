using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
	public class CustomFormAssignmentRule : DomainEntity
	{
		[OptionalField(VersionAdded=1)]
		private SimpleExpressionBase AssignmentCriteriaField;

		[OptionalField(VersionAdded=1)]
		private bool IsEvaluatedDynamicallyField;

		[OptionalField(VersionAdded=1)]
		private string PerformedAt_PerformedAtField;

        [DataMember]
        public SimpleExpressionBase AssignmentCriteria
        {
            get { return this.AssignmentCriteriaField; }
            set { this.AssignmentCriteriaField = value; }
        }
        [DataMember]
        public bool IsEvaluatedDynamically
        {
            get { return this.IsEvaluatedDynamicallyField; }
            set { this.IsEvaluatedDynamicallyField = value; }
        }
        [DataMember]
        public string PerformedAt_PerformedAt
        {
            get { return this.PerformedAt_PerformedAtField; }
            set { this.PerformedAt_PerformedAtField = value; }
        }
        [DataMember]
        public PerformedAt PerformedAt
        {
			get { PerformedAt result; Enum.TryParse(this.PerformedAt_PerformedAt, out result); return result; }
			set { this.PerformedAt_PerformedAt = value.ToString(); }
        }
	}
}
