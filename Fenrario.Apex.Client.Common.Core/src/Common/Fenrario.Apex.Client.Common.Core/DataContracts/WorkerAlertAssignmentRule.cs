using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fenrario")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Apex")]
	[DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DebuggerStepThrough]
	public class WorkerAlertAssignmentRule : DomainEntity, IEntityTypeAttributesAware
	{
        [OptionalField(VersionAdded = 1)]
        private string DescriptionField;

		[OptionalField(VersionAdded = 1)]
		private SimpleExpressionBase OrderAssignmentCriteriaField;

		[OptionalField(VersionAdded = 1)]
		private SimpleExpressionBase RouteAssignmentCriteriaField;

		[OptionalField(VersionAdded = 1)]
		private SimpleExpressionBase ServiceLocationAssignmentCriteriaField;

		[OptionalField(VersionAdded = 1)]
		private string WorkerAlertTriggerProximity_TriggerProximityField;

        [DataMember]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }
        [DataMember]
        public SimpleExpressionBase OrderAssignmentCriteria
        {
            get { return this.OrderAssignmentCriteriaField; }
            set { this.OrderAssignmentCriteriaField = value; }
        }
        [DataMember]
        public SimpleExpressionBase RouteAssignmentCriteria
        {
            get { return this.RouteAssignmentCriteriaField; }
            set { this.RouteAssignmentCriteriaField = value; }
        }
        [DataMember]
        public SimpleExpressionBase ServiceLocationAssignmentCriteria
        {
            get { return this.ServiceLocationAssignmentCriteriaField; }
            set { this.ServiceLocationAssignmentCriteriaField = value; }
        }
        [DataMember]
        public string WorkerAlertTriggerProximity_TriggerProximity
        {
            get { return this.WorkerAlertTriggerProximity_TriggerProximityField; }
            set { this.WorkerAlertTriggerProximity_TriggerProximityField = value; }
        }
		public override String ToString() { return EntityDescriber.Describe(this, false); }
		[DataMember]
		public WorkerAlertTriggerProximity TriggerProximity
		{
			get { WorkerAlertTriggerProximity result; Enum.TryParse(this.WorkerAlertTriggerProximity_TriggerProximity, out result); return result; }
			set { this.WorkerAlertTriggerProximity_TriggerProximity = value.ToString(); }
		}
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.WorkerAlertAssignmentRuleEntityTitlePlural,  
            TitleSingular = ProjectResources.WorkerAlertAssignmentRuleEntityTitleSingular,
            IconImageSmall = ProjectResources.WorkerAlertIconSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule()
        {
            AllowNullValue = false,
            Required = true,
        };
	}
}
