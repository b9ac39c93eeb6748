using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Regional;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Measurement;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Region
	/// </summary>
	public partial class Region : BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware
	{

		/// <summary>
		/// AutonomousOptimizationSettings
		/// </summary>
		public partial class AutonomousOptimizationSettings : DataTransferObject
		{
			/// <summary>
			/// AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraints
			/// </summary>
			[DataMember()]
			public string AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraints
			{
				get
				{
					return this.AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraintsField;
				}
				set
				{
					this.AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraintsField = value;
				}
			}

			/// <summary>
			/// AutonomousOptimizationRouteGoal_AssignOrdersGoal
			/// </summary>
			[DataMember()]
			public string AutonomousOptimizationRouteGoal_AssignOrdersGoal
			{
				get
				{
					return this.AutonomousOptimizationRouteGoal_AssignOrdersGoalField;
				}
				set
				{
					this.AutonomousOptimizationRouteGoal_AssignOrdersGoalField = value;
				}
			}

			/// <summary>
			/// AutonomousReassignStopsGoal_ReassignStopsGoal
			/// </summary>
			[DataMember()]
			public string AutonomousReassignStopsGoal_ReassignStopsGoal
			{
				get
				{
					return this.AutonomousReassignStopsGoal_ReassignStopsGoalField;
				}
				set
				{
					this.AutonomousReassignStopsGoal_ReassignStopsGoalField = value;
				}
			}

			/// <summary>
			/// AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraints
			/// </summary>
			[DataMember()]
			public string AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraints
			{
				get
				{
					return this.AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraintsField;
				}
				set
				{
					this.AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraintsField = value;
				}
			}

			/// <summary>
			/// AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraints
			/// </summary>
			[DataMember()]
			public string AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraints
			{
				get
				{
					return this.AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraintsField;
				}
				set
				{
					this.AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraintsField = value;
				}
			}

			/// <summary>
			/// MaxNumberOfResequenceSuggestions
			/// </summary>
			[DataMember()]
			public Nullable<int> MaxNumberOfResequenceSuggestions
			{
				get
				{
					return this.MaxNumberOfResequenceSuggestionsField;
				}
				set
				{
					this.MaxNumberOfResequenceSuggestionsField = value;
				}
			}

			/// <summary>
			/// ReassignStopsRoutesCriteria
			/// </summary>
			[DataMember()]
			public SimpleExpressionBase ReassignStopsRoutesCriteria
			{
				get
				{
					return this.ReassignStopsRoutesCriteriaField;
				}
				set
				{
					this.ReassignStopsRoutesCriteriaField = value;
				}
			}

			/// <summary>
			/// SequenceStopsRoutesCriteria
			/// </summary>
			[DataMember()]
			public SimpleExpressionBase SequenceStopsRoutesCriteria
			{
				get
				{
					return this.SequenceStopsRoutesCriteriaField;
				}
				set
				{
					this.SequenceStopsRoutesCriteriaField = value;
				}
			}
			/// <summary>
			/// AutonomousOptimizationSettings
			/// </summary>
			public AutonomousOptimizationSettings()
			{
				this.AssignOrdersGoal = Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationRouteGoal.Default;
				this.AssignOrdersIgnoreConstraints = Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationIgnoreFlags.None;
				this.AssignOrdersMinTravelTimeBeforeNextStop = new Nullable<System.TimeSpan>();
			}
			/// <summary>
			/// AssignOrdersApprovalOption
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption AssignOrdersApprovalOption
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption);
					Enum.TryParse(this.AutonomousOptimizationApprovalOption_AssignOrdersApprovalOption, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousOptimizationApprovalOption_AssignOrdersApprovalOption = value.ToString();
				}
			}

			/// <summary>
			/// ResequenceStopsApprovalOption
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption ResequenceStopsApprovalOption
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationApprovalOption);
					Enum.TryParse(this.AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOption, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousOptimizationApprovalOption_ResequenceStopsApprovalOption = value.ToString();
				}
			}

			/// <summary>
			/// AssignOrdersIgnoreConstraints
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationIgnoreFlags AssignOrdersIgnoreConstraints
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationIgnoreFlags _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationIgnoreFlags);
					Enum.TryParse(this.AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraints, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousOptimizationIgnoreFlags_AssignOrdersIgnoreConstraints = value.ToString();
				}
			}

			/// <summary>
			/// AssignOrdersGoal
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationRouteGoal AssignOrdersGoal
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationRouteGoal _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousOptimizationRouteGoal);
					Enum.TryParse(this.AutonomousOptimizationRouteGoal_AssignOrdersGoal, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousOptimizationRouteGoal_AssignOrdersGoal = value.ToString();
				}
			}

			/// <summary>
			/// ReassignStopsGoal
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsGoal ReassignStopsGoal
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsGoal _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsGoal);
					Enum.TryParse(this.AutonomousReassignStopsGoal_ReassignStopsGoal, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousReassignStopsGoal_ReassignStopsGoal = value.ToString();
				}
			}

			/// <summary>
			/// ReassignStopsIgnoreConstraints
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsIgnoreFlags ReassignStopsIgnoreConstraints
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsIgnoreFlags _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousReassignStopsIgnoreFlags);
					Enum.TryParse(this.AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraints, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousReassignStopsIgnoreFlags_ReassignStopsIgnoreConstraints = value.ToString();
				}
			}

			/// <summary>
			/// ResequenceStopsIgnoreConstraints
			/// </summary>
			[DataMember()]
			public Fenrario.Apex.Client.Common.Core.Models.AutonomousSequenceIgnoreFlags ResequenceStopsIgnoreConstraints
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.AutonomousSequenceIgnoreFlags _retval = default(Fenrario.Apex.Client.Common.Core.Models.AutonomousSequenceIgnoreFlags);
					Enum.TryParse(this.AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraints, out _retval);
					return _retval;
				}
				set
				{
					this.AutonomousSequenceIgnoreFlags_ResequenceStopsIgnoreConstraints = value.ToString();
				}
			}
		}

		/// <summary>
		/// CombineOrdersSettings
		/// </summary>
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name="Region.CombineOrdersSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[Serializable()]
		[DebuggerStepThrough()]
		public class CombineOrdersSettings : DataTransferObject
		{
			[OptionalField()]
			private bool EnabledField;
	
			[OptionalField()]
			private bool SplitOrdersField;
	
			[OptionalField()]
			private bool WithDifferentLineItemTypeField;
	
			[OptionalField()]
			private bool WithDifferentOrderBeginDateField;
	
			[OptionalField()]
			private bool WithDifferentOrderClassField;
	
			[OptionalField()]
			private bool WithDifferentOrderEndDateField;
	
			[OptionalField()]
			private bool WithDifferentOrderUrgencyField;
	
			[OptionalField()]
			private bool WithDifferentSelectorField;
	
			[OptionalField()]
			private bool WithDifferentTimeWindowsField;
	
			/// <summary>
			/// Enabled
			/// </summary>
			[DataMember()]
			public bool Enabled
			{
				get
				{
					return this.EnabledField;
				}
				set
				{
					this.EnabledField = value;
				}
			}
	
			/// <summary>
			/// SplitOrders
			/// </summary>
			[DataMember()]
			public bool SplitOrders
			{
				get
				{
					return this.SplitOrdersField;
				}
				set
				{
					this.SplitOrdersField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentLineItemType
			/// </summary>
			[DataMember()]
			public bool WithDifferentLineItemType
			{
				get
				{
					return this.WithDifferentLineItemTypeField;
				}
				set
				{
					this.WithDifferentLineItemTypeField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentOrderBeginDate
			/// </summary>
			[DataMember()]
			public bool WithDifferentOrderBeginDate
			{
				get
				{
					return this.WithDifferentOrderBeginDateField;
				}
				set
				{
					this.WithDifferentOrderBeginDateField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentOrderClass
			/// </summary>
			[DataMember()]
			public bool WithDifferentOrderClass
			{
				get
				{
					return this.WithDifferentOrderClassField;
				}
				set
				{
					this.WithDifferentOrderClassField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentOrderEndDate
			/// </summary>
			[DataMember()]
			public bool WithDifferentOrderEndDate
			{
				get
				{
					return this.WithDifferentOrderEndDateField;
				}
				set
				{
					this.WithDifferentOrderEndDateField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentOrderUrgency
			/// </summary>
			[DataMember()]
			public bool WithDifferentOrderUrgency
			{
				get
				{
					return this.WithDifferentOrderUrgencyField;
				}
				set
				{
					this.WithDifferentOrderUrgencyField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentSelector
			/// </summary>
			[DataMember()]
			public bool WithDifferentSelector
			{
				get
				{
					return this.WithDifferentSelectorField;
				}
				set
				{
					this.WithDifferentSelectorField = value;
				}
			}
	
			/// <summary>
			/// WithDifferentTimeWindows
			/// </summary>
			[DataMember()]
			public bool WithDifferentTimeWindows
			{
				get
				{
					return this.WithDifferentTimeWindowsField;
				}
				set
				{
					this.WithDifferentTimeWindowsField = value;
				}
			}
			/// <summary>
			/// CombineOrdersSettings
			/// </summary>
			public CombineOrdersSettings()
			{
			}
		}

		/// <summary>
		/// ComplianceAddressSettings
		/// </summary>
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name="Region.ComplianceAddressSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[Serializable()]
		[DebuggerStepThrough()]
		public class ComplianceAddressSettings : DataTransferObject
		{
			[OptionalField()]
			private string Address1Field;
	
			[OptionalField()]
			private string Address2Field;
	
			[OptionalField()]
			private string CanadianRegistrationNumberField;
	
			[OptionalField()]
			private string CarrierNameField;
	
			[OptionalField()]
			private string CityField;
	
			[OptionalField()]
			private string CountryISO3AbbrField;
	
			[OptionalField()]
			private string DotNumberField;
	
			[OptionalField()]
			private string FaxField;
	
			[OptionalField()]
			private global::Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddressField;
	
			[OptionalField()]
			private string PostalCodeField;
	
			[OptionalField()]
			private string StateField;
	
			[OptionalField()]
			private string TelephoneField;
	
			/// <summary>
			/// Address1
			/// </summary>
			[DataMember()]
			public string Address1
			{
				get
				{
					return this.Address1Field;
				}
				set
				{
					this.Address1Field = value;
				}
			}
	
			/// <summary>
			/// Address2
			/// </summary>
			[DataMember()]
			public string Address2
			{
				get
				{
					return this.Address2Field;
				}
				set
				{
					this.Address2Field = value;
				}
			}
	
			/// <summary>
			/// CanadianRegistrationNumber
			/// </summary>
			[DataMember()]
			public string CanadianRegistrationNumber
			{
				get
				{
					return this.CanadianRegistrationNumberField;
				}
				set
				{
					this.CanadianRegistrationNumberField = value;
				}
			}
	
			/// <summary>
			/// CarrierName
			/// </summary>
			[DataMember()]
			public string CarrierName
			{
				get
				{
					return this.CarrierNameField;
				}
				set
				{
					this.CarrierNameField = value;
				}
			}
	
			/// <summary>
			/// City
			/// </summary>
			[DataMember()]
			public string City
			{
				get
				{
					return this.CityField;
				}
				set
				{
					this.CityField = value;
				}
			}
	
			/// <summary>
			/// CountryISO3Abbr
			/// </summary>
			[DataMember()]
			public string CountryISO3Abbr
			{
				get
				{
					return this.CountryISO3AbbrField;
				}
				set
				{
					this.CountryISO3AbbrField = value;
				}
			}
	
			/// <summary>
			/// DotNumber
			/// </summary>
			[DataMember()]
			public string DotNumber
			{
				get
				{
					return this.DotNumberField;
				}
				set
				{
					this.DotNumberField = value;
				}
			}
	
			/// <summary>
			/// Fax
			/// </summary>
			[DataMember()]
			public string Fax
			{
				get
				{
					return this.FaxField;
				}
				set
				{
					this.FaxField = value;
				}
			}
	
			/// <summary>
			/// OrganizationAddress
			/// </summary>
			[DataMember()]
			public global::Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddress
			{
				get
				{
					return this.OrganizationAddressField;
				}
				set
				{
					this.OrganizationAddressField = value;
				}
			}
	
			/// <summary>
			/// PostalCode
			/// </summary>
			[DataMember()]
			public string PostalCode
			{
				get
				{
					return this.PostalCodeField;
				}
				set
				{
					this.PostalCodeField = value;
				}
			}
	
			/// <summary>
			/// State
			/// </summary>
			[DataMember()]
			public string State
			{
				get
				{
					return this.StateField;
				}
				set
				{
					this.StateField = value;
				}
			}
	
			/// <summary>
			/// Telephone
			/// </summary>
			[DataMember()]
			public string Telephone
			{
				get
				{
					return this.TelephoneField;
				}
				set
				{
					this.TelephoneField = value;
				}
			}
			/// <summary>
			/// ComplianceAddressSettings
			/// </summary>
			public ComplianceAddressSettings()
			{
				this.OrganizationAddress = new Region.OrganizationAddress()
				{
					// Default settings for CountryISO3Abbr is USA
					CountryISO3Abbr = "USA",
				};
			}
		}

		/// <summary>
		/// DVIRSettings
		/// </summary>
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name="Region.DVIRSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[Serializable()]
		[DebuggerStepThrough()]
		public class DVIRSettings : DataTransferObject
		{
			[OptionalField()]
			private bool CarryOverInspectionDefectsField;
	
			[OptionalField()]
			private string DVIRCommentFrequencyOptions_CommentFrequencyField;
	
			[OptionalField()]
			private string DVIRCommentOptions_CommentWhenDefectsExistsField;
	
			[OptionalField()]
			private string DVIRInspectionOptions_MiddayInspectionField;
	
			[OptionalField()]
			private string DVIRInspectionOptions_TrailerPostTripInspectionField;
	
			[OptionalField()]
			private string DVIRInspectionOptions_TrailerPreTripInspectionField;
	
			[OptionalField()]
			private string DVIRInspectionOptions_VehiclePostTripInspectionField;
	
			[OptionalField()]
			private string DVIRInspectionOptions_VehiclePreTripInspectionField;
	
			[OptionalField()]
			private string DVIRPromptForCommentOptions_PromptForCommentField;
	
			[OptionalField()]
			private string DVIRSubmitOptions_MiddayInspectionSubmitField;
	
			[OptionalField()]
			private string DVIRSubmitOptions_TrailerPostTripInspectionSubmitField;
	
			[OptionalField()]
			private string DVIRSubmitOptions_TrailerPreTripInspectionSubmitField;
	
			[OptionalField()]
			private string DVIRSubmitOptions_VehiclePostTripInspectionSubmitField;
	
			[OptionalField()]
			private string DVIRSubmitOptions_VehiclePreTripInspectionSubmitField;
	
			[OptionalField()]
			private bool DoNotAllowFreeFormTrailerIDsField;
	
			[OptionalField()]
			private bool PromptToLogoutAfterPostTripField;
	
			[OptionalField()]
			private bool PromptToRemainAssociatedUponPostTripField;
	
			/// <summary>
			/// CarryOverInspectionDefects
			/// </summary>
			[DataMember()]
			public bool CarryOverInspectionDefects
			{
				get
				{
					return this.CarryOverInspectionDefectsField;
				}
				set
				{
					this.CarryOverInspectionDefectsField = value;
				}
			}
	
			/// <summary>
			/// DVIRCommentFrequencyOptions_CommentFrequency
			/// </summary>
			[DataMember()]
			public string DVIRCommentFrequencyOptions_CommentFrequency
			{
				get
				{
					return this.DVIRCommentFrequencyOptions_CommentFrequencyField;
				}
				set
				{
					this.DVIRCommentFrequencyOptions_CommentFrequencyField = value;
				}
			}
	
			/// <summary>
			/// DVIRCommentOptions_CommentWhenDefectsExists
			/// </summary>
			[DataMember()]
			public string DVIRCommentOptions_CommentWhenDefectsExists
			{
				get
				{
					return this.DVIRCommentOptions_CommentWhenDefectsExistsField;
				}
				set
				{
					this.DVIRCommentOptions_CommentWhenDefectsExistsField = value;
				}
			}
	
			/// <summary>
			/// DVIRInspectionOptions_MiddayInspection
			/// </summary>
			[DataMember()]
			public string DVIRInspectionOptions_MiddayInspection
			{
				get
				{
					return this.DVIRInspectionOptions_MiddayInspectionField;
				}
				set
				{
					this.DVIRInspectionOptions_MiddayInspectionField = value;
				}
			}
	
			/// <summary>
			/// DVIRInspectionOptions_TrailerPostTripInspection
			/// </summary>
			[DataMember()]
			public string DVIRInspectionOptions_TrailerPostTripInspection
			{
				get
				{
					return this.DVIRInspectionOptions_TrailerPostTripInspectionField;
				}
				set
				{
					this.DVIRInspectionOptions_TrailerPostTripInspectionField = value;
				}
			}
	
			/// <summary>
			/// DVIRInspectionOptions_TrailerPreTripInspection
			/// </summary>
			[DataMember()]
			public string DVIRInspectionOptions_TrailerPreTripInspection
			{
				get
				{
					return this.DVIRInspectionOptions_TrailerPreTripInspectionField;
				}
				set
				{
					this.DVIRInspectionOptions_TrailerPreTripInspectionField = value;
				}
			}
	
			/// <summary>
			/// DVIRInspectionOptions_VehiclePostTripInspection
			/// </summary>
			[DataMember()]
			public string DVIRInspectionOptions_VehiclePostTripInspection
			{
				get
				{
					return this.DVIRInspectionOptions_VehiclePostTripInspectionField;
				}
				set
				{
					this.DVIRInspectionOptions_VehiclePostTripInspectionField = value;
				}
			}
	
			/// <summary>
			/// DVIRInspectionOptions_VehiclePreTripInspection
			/// </summary>
			[DataMember()]
			public string DVIRInspectionOptions_VehiclePreTripInspection
			{
				get
				{
					return this.DVIRInspectionOptions_VehiclePreTripInspectionField;
				}
				set
				{
					this.DVIRInspectionOptions_VehiclePreTripInspectionField = value;
				}
			}
	
			/// <summary>
			/// DVIRPromptForCommentOptions_PromptForComment
			/// </summary>
			[DataMember()]
			public string DVIRPromptForCommentOptions_PromptForComment
			{
				get
				{
					return this.DVIRPromptForCommentOptions_PromptForCommentField;
				}
				set
				{
					this.DVIRPromptForCommentOptions_PromptForCommentField = value;
				}
			}
	
			/// <summary>
			/// DVIRSubmitOptions_MiddayInspectionSubmit
			/// </summary>
			[DataMember()]
			public string DVIRSubmitOptions_MiddayInspectionSubmit
			{
				get
				{
					return this.DVIRSubmitOptions_MiddayInspectionSubmitField;
				}
				set
				{
					this.DVIRSubmitOptions_MiddayInspectionSubmitField = value;
				}
			}
	
			/// <summary>
			/// DVIRSubmitOptions_TrailerPostTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public string DVIRSubmitOptions_TrailerPostTripInspectionSubmit
			{
				get
				{
					return this.DVIRSubmitOptions_TrailerPostTripInspectionSubmitField;
				}
				set
				{
					this.DVIRSubmitOptions_TrailerPostTripInspectionSubmitField = value;
				}
			}
	
			/// <summary>
			/// DVIRSubmitOptions_TrailerPreTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public string DVIRSubmitOptions_TrailerPreTripInspectionSubmit
			{
				get
				{
					return this.DVIRSubmitOptions_TrailerPreTripInspectionSubmitField;
				}
				set
				{
					this.DVIRSubmitOptions_TrailerPreTripInspectionSubmitField = value;
				}
			}
	
			/// <summary>
			/// DVIRSubmitOptions_VehiclePostTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public string DVIRSubmitOptions_VehiclePostTripInspectionSubmit
			{
				get
				{
					return this.DVIRSubmitOptions_VehiclePostTripInspectionSubmitField;
				}
				set
				{
					this.DVIRSubmitOptions_VehiclePostTripInspectionSubmitField = value;
				}
			}
	
			/// <summary>
			/// DVIRSubmitOptions_VehiclePreTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public string DVIRSubmitOptions_VehiclePreTripInspectionSubmit
			{
				get
				{
					return this.DVIRSubmitOptions_VehiclePreTripInspectionSubmitField;
				}
				set
				{
					this.DVIRSubmitOptions_VehiclePreTripInspectionSubmitField = value;
				}
			}
	
			/// <summary>
			/// DoNotAllowFreeFormTrailerIDs
			/// </summary>
			[DataMember()]
			public bool DoNotAllowFreeFormTrailerIDs
			{
				get
				{
					return this.DoNotAllowFreeFormTrailerIDsField;
				}
				set
				{
					this.DoNotAllowFreeFormTrailerIDsField = value;
				}
			}
	
			/// <summary>
			/// PromptToLogoutAfterPostTrip
			/// </summary>
			[DataMember()]
			public bool PromptToLogoutAfterPostTrip
			{
				get
				{
					return this.PromptToLogoutAfterPostTripField;
				}
				set
				{
					this.PromptToLogoutAfterPostTripField = value;
				}
			}
	
			/// <summary>
			/// PromptToRemainAssociatedUponPostTrip
			/// </summary>
			[DataMember()]
			public bool PromptToRemainAssociatedUponPostTrip
			{
				get
				{
					return this.PromptToRemainAssociatedUponPostTripField;
				}
				set
				{
					this.PromptToRemainAssociatedUponPostTripField = value;
				}
			}

			/// <summary>
			/// CommentFrequency
			/// </summary>
			[DataMember()]
			public Region.DVIRCommentFrequencyOptions CommentFrequency
			{
				get
				{
					Region.DVIRCommentFrequencyOptions _retval = default(Region.DVIRCommentFrequencyOptions);
					Enum.TryParse(this.DVIRCommentFrequencyOptions_CommentFrequency, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRCommentFrequencyOptions_CommentFrequency = value.ToString();
				}
			}

			/// <summary>
			/// CommentWhenDefectsExists
			/// </summary>
			[DataMember()]
			public Region.DVIRCommentOptions CommentWhenDefectsExists
			{
				get
				{
					Region.DVIRCommentOptions _retval = default(Region.DVIRCommentOptions);
					Enum.TryParse(this.DVIRCommentOptions_CommentWhenDefectsExists, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRCommentOptions_CommentWhenDefectsExists = value.ToString();
				}
			}

			/// <summary>
			/// MiddayInspection
			/// </summary>
			[DataMember()]
			public Region.DVIRInspectionOptions MiddayInspection
			{
				get
				{
					Region.DVIRInspectionOptions _retval = default(Region.DVIRInspectionOptions);
					Enum.TryParse(this.DVIRInspectionOptions_MiddayInspection, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRInspectionOptions_MiddayInspection = value.ToString();
				}
			}

			/// <summary>
			/// TrailerPostTripInspection
			/// </summary>
			[DataMember()]
			public Region.DVIRInspectionOptions TrailerPostTripInspection
			{
				get
				{
					Region.DVIRInspectionOptions _retval = default(Region.DVIRInspectionOptions);
					Enum.TryParse(this.DVIRInspectionOptions_TrailerPostTripInspection, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRInspectionOptions_TrailerPostTripInspection = value.ToString();
				}
			}

			/// <summary>
			/// TrailerPreTripInspection
			/// </summary>
			[DataMember()]
			public Region.DVIRInspectionOptions TrailerPreTripInspection
			{
				get
				{
					Region.DVIRInspectionOptions _retval = default(Region.DVIRInspectionOptions);
					Enum.TryParse(this.DVIRInspectionOptions_TrailerPreTripInspection, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRInspectionOptions_TrailerPreTripInspection = value.ToString();
				}
			}

			/// <summary>
			/// VehiclePostTripInspection
			/// </summary>
			[DataMember()]
			public Region.DVIRInspectionOptions VehiclePostTripInspection
			{
				get
				{
					Region.DVIRInspectionOptions _retval = default(Region.DVIRInspectionOptions);
					Enum.TryParse(this.DVIRInspectionOptions_VehiclePostTripInspection, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRInspectionOptions_VehiclePostTripInspection = value.ToString();
				}
			}

			/// <summary>
			/// VehiclePreTripInspection
			/// </summary>
			[DataMember()]
			public Region.DVIRInspectionOptions VehiclePreTripInspection
			{
				get
				{
					Region.DVIRInspectionOptions _retval = default(Region.DVIRInspectionOptions);
					Enum.TryParse(this.DVIRInspectionOptions_VehiclePreTripInspection, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRInspectionOptions_VehiclePreTripInspection = value.ToString();
				}
			}

			/// <summary>
			/// PromptForComment
			/// </summary>
			[DataMember()]
			public Region.DVIRPromptForCommentOptions PromptForComment
			{
				get
				{
					Region.DVIRPromptForCommentOptions _retval = default(Region.DVIRPromptForCommentOptions);
					Enum.TryParse(this.DVIRPromptForCommentOptions_PromptForComment, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRPromptForCommentOptions_PromptForComment = value.ToString();
				}
			}

			/// <summary>
			/// MiddayInspectionSubmit
			/// </summary>
			[DataMember()]
			public Region.DVIRSubmitOptions MiddayInspectionSubmit
			{
				get
				{
					Region.DVIRSubmitOptions _retval = default(Region.DVIRSubmitOptions);
					Enum.TryParse(this.DVIRSubmitOptions_MiddayInspectionSubmit, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRSubmitOptions_MiddayInspectionSubmit = value.ToString();
				}
			}

			/// <summary>
			/// TrailerPostTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public Region.DVIRSubmitOptions TrailerPostTripInspectionSubmit
			{
				get
				{
					Region.DVIRSubmitOptions _retval = default(Region.DVIRSubmitOptions);
					Enum.TryParse(this.DVIRSubmitOptions_TrailerPostTripInspectionSubmit, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRSubmitOptions_TrailerPostTripInspectionSubmit = value.ToString();
				}
			}

			/// <summary>
			/// TrailerPreTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public Region.DVIRSubmitOptions TrailerPreTripInspectionSubmit
			{
				get
				{
					Region.DVIRSubmitOptions _retval = default(Region.DVIRSubmitOptions);
					Enum.TryParse(this.DVIRSubmitOptions_TrailerPreTripInspectionSubmit, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRSubmitOptions_TrailerPreTripInspectionSubmit = value.ToString();
				}
			}

			/// <summary>
			/// VehiclePostTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public Region.DVIRSubmitOptions VehiclePostTripInspectionSubmit
			{
				get
				{
					Region.DVIRSubmitOptions _retval = default(Region.DVIRSubmitOptions);
					Enum.TryParse(this.DVIRSubmitOptions_VehiclePostTripInspectionSubmit, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRSubmitOptions_VehiclePostTripInspectionSubmit = value.ToString();
				}
			}

			/// <summary>
			/// VehiclePreTripInspectionSubmit
			/// </summary>
			[DataMember()]
			public Region.DVIRSubmitOptions VehiclePreTripInspectionSubmit
			{
				get
				{
					Region.DVIRSubmitOptions _retval = default(Region.DVIRSubmitOptions);
					Enum.TryParse(this.DVIRSubmitOptions_VehiclePreTripInspectionSubmit, out _retval);
					return _retval;
				}
				set
				{
					this.DVIRSubmitOptions_VehiclePreTripInspectionSubmit = value.ToString();
				}
			}
			/// <summary>
			/// DVIRSettings
			/// </summary>
			public DVIRSettings()
			{
			}
		}

		/// <summary>
		/// DefaultSettings
		/// </summary>
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name="Region.DefaultSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[Serializable()]
		[DebuggerStepThrough()]
		public partial class DefaultSettings : DataTransferObject
		{
			[OptionalField()]
			private global::Fenrario.Apex.Client.Common.Core.Models.Quantities BulkThresholdField;
	
			[OptionalField()]
			private string CountryISO3AbbrField;
	
			[OptionalField()]
			private Nullable<long> DepotEntityKeyField;
	
			[OptionalField()]
			private Nullable<long> EquipmentTypeEntityKeyField;
	
			[OptionalField()]
			private global::Fenrario.Apex.Client.Common.Core.Models.WorkerCosts HelperWorkerCostField;
	
			[OptionalField()]
			private Nullable<long> LocationCategoryEntityKeyField;
	
			[OptionalField()]
			private Nullable<long> OrderClassEntityKeyField;
	
			[OptionalField()]
			private string PackageTypeDescriptionField;
	
			[OptionalField()]
			private Nullable<long> PackageTypeEntityKeyField;
	
			[OptionalField()]
			private string PackageTypeIdentifierField;
	
			[OptionalField()]
			private Nullable<long> ServiceLocationCategoryEntityKeyField;
	
			[OptionalField()]
			private Nullable<long> ServiceTimeTypeEntityKeyField;
	
			[OptionalField()]
			private string TimeWindowImportance_TimeWindowImportanceField;
	
			[OptionalField()]
			private Nullable<long> TimeWindowTypeEntityKeyField;
	
			[OptionalField()]
			private global::Fenrario.Apex.Client.Common.Core.Models.WorkerCosts WorkerCostField;
	
			[OptionalField()]
			private Nullable<long> WorkflowConfigurationEntityKeyField;
	
			[OptionalField()]
			private string WorldTimeZone_TimeZoneField;
	
			/// <summary>
			/// BulkThreshold
			/// </summary>
			[DataMember()]
			public global::Fenrario.Apex.Client.Common.Core.Models.Quantities BulkThreshold
			{
				get
				{
					return this.BulkThresholdField;
				}
				set
				{
					this.BulkThresholdField = value;
				}
			}
	
			/// <summary>
			/// CountryISO3Abbr
			/// </summary>
			[DataMember()]
			public string CountryISO3Abbr
			{
				get
				{
					return this.CountryISO3AbbrField;
				}
				set
				{
					this.CountryISO3AbbrField = value;
				}
			}
	
			/// <summary>
			/// DepotEntityKey
			/// </summary>
			[DataMember()]
			public Nullable<long> DepotEntityKey
			{
				get
				{
					return this.DepotEntityKeyField;
				}
				set
				{
					this.DepotEntityKeyField = value;
				}
			}
	
			/// <summary>
			/// EquipmentTypeEntityKey
			/// </summary>
			[DataMember()]
			public Nullable<long> EquipmentTypeEntityKey
			{
				get
				{
					return this.EquipmentTypeEntityKeyField;
				}
				set
				{
					this.EquipmentTypeEntityKeyField = value;
				}
			}
	
			/// <summary>
			/// HelperWorkerCost
			/// </summary>
			[DataMember()]
			public global::Fenrario.Apex.Client.Common.Core.Models.WorkerCosts HelperWorkerCost
			{
				get
				{
					return this.HelperWorkerCostField;
				}
				set
				{
					this.HelperWorkerCostField = value;
				}
			}
		}
	}
}
