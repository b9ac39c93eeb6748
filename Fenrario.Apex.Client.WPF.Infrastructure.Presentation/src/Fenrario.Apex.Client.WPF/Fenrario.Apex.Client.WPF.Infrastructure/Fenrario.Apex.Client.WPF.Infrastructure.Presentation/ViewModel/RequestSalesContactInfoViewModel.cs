using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model that represents the user to provide contact information.
    /// </summary>
    public class RequestSalesContactInfoViewModel : EditableViewModel
    {
        private readonly IUnityContainer _container;
        private string _firstName;
        private string _lastName;
        private string _email;
        private string _phoneNumber;
        private string _notes;
        private RequestSalesContactInfoContactMethod _contactMethod;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">IOC container that contains UserSession singleton object.</param>
        public RequestSalesContactInfoViewModel(IUnityContainer container)
        {
            _container = container;
            // Loads the defaults from the signed-in user, so the container must already hold a
            // UserSession whose User is set when this view model is built.
            Populate(null);
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                // Strings compare by value, so PropertyChanged is raised only on a real change.
                // The same holds for every setter below.
                if (value != _firstName)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value != _lastName)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (value != _email)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                if (value != _phoneNumber)
                {
                    _phoneNumber = value;
                    OnPropertyChanged("PhoneNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                if (value != _notes)
                {
                    _notes = value;
                    OnPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ContactMethod.
        /// </summary>
        public RequestSalesContactInfoContactMethod ContactMethod
        {
            get
            {
                return _contactMethod;
            }
            set
            {
                if (value != _contactMethod)
                {
                    _contactMethod = value;
                    OnPropertyChanged("ContactMethod");
                }
            }
        }

        /// <summary>
        /// Populates the data for user input that is based on the model.
        /// </summary>
        /// <param name="contactInfo">Contact information from request sales dialog.  If null, then request sales info dialog is in standard mode.</param>
        public void Populate(RequestSalesContactInfo contactInfo)
        {
            // Clears any message left by an earlier validation before the fields are reloaded.
            ValidationErrorString = string.Empty;

            if (contactInfo == null)
            {
                // In standard mode, the contact info model is null (these are the default settings)
                User user = _container.Resolve<UserSession>().User;
                FirstName = user.Name.First;
                LastName = user.Name.Last;
                Email = user.EmailAddress;
                PhoneNumber = string.Empty;
                Notes = string.Empty;
                ContactMethod = RequestSalesContactInfoContactMethod.Email;
                return;
            }

            // A missing Name becomes empty first and last names, which Validate then rejects.
            if (contactInfo.Name != null)
            {
                FirstName = contactInfo.Name.First;
                LastName = contactInfo.Name.Last;
            }
            else
            {
                FirstName = string.Empty;
                LastName = string.Empty;
            }

            Email = contactInfo.EmailAddress;
            PhoneNumber = contactInfo.PhoneNumber;
            Notes = contactInfo.Notes;
            // The cast maps by numeric value. RequestSalesContactInfo.ContactMethod and
            // RequestSalesContactInfoContactMethod must keep matching values, or the mapping
            // changes with no error.
            ContactMethod = (RequestSalesContactInfoContactMethod)contactInfo.PreferredContactMethod;
        }

        /// <summary>
        /// Updates RequestSalesContactInfo based on user input
        /// </summary>
        /// <param name="contactInfo">Contact info determine by user input data</param>
        public void PrepareItem(RequestSalesContactInfo contactInfo)
        {
            // contactInfo must not be null. Name is created on demand, Middle is always cleared,
            // and Reason is always set to RequestToCall.
            if (contactInfo.Name == null)
            {
                contactInfo.Name = new PersonName();
            }

            contactInfo.Name.First = FirstName;
            contactInfo.Name.Last = LastName;
            contactInfo.Name.Middle = string.Empty;
            contactInfo.EmailAddress = Email;
            contactInfo.PhoneNumber = PhoneNumber;
            contactInfo.Notes = Notes;
            // Same numeric cast as in Populate, in the other direction.
            contactInfo.PreferredContactMethod = (RequestSalesContactInfo.ContactMethod)ContactMethod;
            contactInfo.Reason = RequestSalesContactInfo.ContactReason.RequestToCall;
        }

        /// <summary>
        /// Perform the validation to determine whether the member data is valid.
        /// </summary>
        /// <returns>Validation result of the user input data.</returns>
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and return the first failure only, so the user sees one
            // message at a time.
            if (string.IsNullOrWhiteSpace(FirstName))
            {
                return new ValidationResult(false, ProjectResources.RequiredContactFirstNameMessage);
            }

            if (string.IsNullOrWhiteSpace(LastName))
            {
                return new ValidationResult(false, ProjectResources.RequiredContactLastNameMessage);
            }

            var emailValidationRule = new Fenrario.Apex.Client.Common.Core.Validation.EmailAddressValidationRule();
            // The email is checked against the current UI culture. An empty or null email goes
            // through the same rule.
            var result = (ValidationResult)emailValidationRule.Validate(Email, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return new ValidationResult(false, ProjectResources.InvalidContactEmailMessage);
            }

            // A phone number is required only when Phone is the preferred contact method.
            if (ContactMethod == RequestSalesContactInfoContactMethod.Phone && string.IsNullOrWhiteSpace(PhoneNumber))
            {
                return new ValidationResult(false, ProjectResources.RequiredContactPhoneNumberMessage);
            }

            // Base validation runs only after every field check here has passed.
            return base.Validate();
        }
    }
}
