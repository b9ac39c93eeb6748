namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// Sales information for request of additional driver available options
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestSalesContactInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RequestSalesContactInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        /// <summary>
        /// The sales question reason.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ContactReason Reason {
			    get
			    {
			        ContactReason enumValue;
			        System.Enum.TryParse(ContactReason_Reason, out enumValue);
			        return enumValue;
			    }
			    set
			    {
			        this.ContactReason_Reason = value.ToString();
			    }
		    }
        
        /// <summary>
        /// Email address for information return.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.EmailAddressValidationRule EmailAddressValidator = new Fenrario.Apex.Client.Common.Core.Validation.EmailAddressValidationRule() { MaxLength=128, Required=true };
        
        /// <summary>
        /// The person's first name.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule FirstNameValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() { MaxLength=128, Required=true };
        
        /// <summary>
        /// The person's middle name.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule MiddleNameValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() { MaxLength=128 };
        
        /// <summary>
        /// The person's last name.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule LastNameValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() { MaxLength=128, Required=true };
        
        /// <summary>
        /// Phone number for information return.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule PhoneNumberValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() { MaxLength=20 };
        
        /// <summary>
        /// The sales question field.
        /// </summary>
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule NotesValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() { MaxLength=2000 };
        
        /// <summary>
        /// The name of the person for whom information request will be send.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Phone number for information return.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                this.PhoneNumberField = value;
            }
        }
        
        /// <summary>
        /// The email's address for information return.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        /// <summary>
        /// The sales question field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes {
            get {
                return this.NotesField;
            }
            set {
                this.NotesField = value;
            }
        }

        /// <summary>
        /// The answer choice. The user's choice for information delivery.
        /// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public ContactMethod PreferredContactMethod
		{
		    get
		    {
		        ContactMethod enumValue;
		        System.Enum.TryParse(ContactMethod_PreferredContactMethod, out enumValue);
		        return enumValue;
		    }
		    set
		    {
		        this.ContactMethod_PreferredContactMethod = value.ToString();
		    }
		}
        
        /// <summary>
        /// The choices of ways for contact with the user.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="RequestSalesContactInfo.ContactMethod", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ContactMethod {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Email,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Phone,
        }
        
        /// <summary>
        /// Question reason.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="RequestSalesContactInfo.ContactReason", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ContactReason {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotSpecified,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PurchaseableOptions,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RequestToCall,
        }
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactMethod_PreferredContactMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactReason_ReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotesField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ContactMethod_PreferredContactMethod {
            get {
                return this.ContactMethod_PreferredContactMethodField;
            }
            set {
                this.ContactMethod_PreferredContactMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactReason_Reason {
            get {
                return this.ContactReason_ReasonField;
            }
            set {
                this.ContactReason_ReasonField = value;
            }
        }
    }
}
