using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents instance of EmailSender entity known to the system
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EmailSender", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class EmailSender : AggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string EmailAddressField;

        [OptionalField]
        private bool IsDkimEnabledField;

        [OptionalField]
        private bool IsVerifiedField;

        [OptionalField]
        private DateTime TimeOfRequestField;

        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }
		#region Initialization

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.EmailSenderEntityTitlePlural,
			TitleSingular = ProjectResources.EmailSenderEntityTitleSingular,
			IconImageSmall = ProjectResources.EmailSenderIconImageSmall,
			FunctionalGroup = null,
			HasPermissions = false,
			HasImportOptions = false,
			IsCacheable = true
		};

		#endregion
		#region Interface IStandardDescribableEntity

		public string Identifier { get { return this.EmailAddress; } }

		#endregion

		#region Data Members

		[DataMember]
		public string Description
		{
			get { return this.DescriptionField; }
			set { this.DescriptionField = value; }
		}

		[DataMember]
		public string EmailAddress
		{
			get { return this.EmailAddressField; }
			set { this.EmailAddressField = value; }
		}

		[DataMember]
		public bool IsDkimEnabled
		{
			get { return this.IsDkimEnabledField; }
			set { this.IsDkimEnabledField = value; }
		}

		[DataMember]
		public bool IsVerified
		{
			get { return this.IsVerifiedField; }
			set { this.IsVerifiedField = value; }
		}

		[DataMember]
		public DateTime TimeOfRequest
		{
			get { return this.TimeOfRequestField; }
			set { this.TimeOfRequestField = value; }
		}

		#endregion

		#region Validators

		public static EmailAddressValidationRule EmailAddressValidator = new EmailAddressValidationRule { MaxLength = 128, Required = true, ValidatedProperty = ProjectResources.EmailAddressCaption };

		public static EmailAddressValidationRule IdentifierValidator = EmailAddressValidator;		

		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();		
		
		#endregion
	}
}
