using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ReportGroup", Namespace = "http://contracts.example/apex/DataContracts/")]
	public class ReportGroup : BusinessUnitBasedAggregateRootEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private bool CollateReportsField;

		[OptionalField]
		private string DescriptionField;

		[OptionalField]
		private string IdentifierField;

		[OptionalField]
		private ReportGroupMember[] ReportGroupMembersField;

		[DataMember]
		public bool CollateReports
		{
			get { return CollateReportsField; }
			set { CollateReportsField = value; }
		}

		[DataMember]
		public string Description
		{
			get { return DescriptionField; }
			set { DescriptionField = value; }
		}

		[DataMember]
		public string Identifier
		{
			get { return IdentifierField; }
			set { IdentifierField = value; }
		}

		[DataMember]
		public ReportGroupMember[] ReportGroupMembers
		{
			get { return ReportGroupMembersField; }
			set { ReportGroupMembersField = value; }
		}

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
		    TitleSingular = ProjectResources.ReportGroupEntityTitleSingular,
		    TitlePlural = ProjectResources.ReportGroupEntityTitlePlural,
		    IconImageSmall = ProjectResources.ReportIconImageSmall,
		    FunctionalGroup = EntityFunctionalGroup.Resources,
		    HasPermissions = false,
		    HasImportOptions = false,
            IsCacheable = false,
		    HasImportPermission = false,
		    HasDeletePermission = false
		};

		public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
	}
}
