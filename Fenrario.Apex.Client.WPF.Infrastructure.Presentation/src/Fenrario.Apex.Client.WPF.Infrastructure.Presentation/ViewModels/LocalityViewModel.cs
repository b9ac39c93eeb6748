/*
 * Holds one editable locality address for binding in a WPF view: five administrative division
 * strings, a postal code and a country. Populate copies a Locality model in and resolves its
 * country through the injected country data service. Prepare writes the edited values back to a
 * model, and both methods clear HasUnsavedChanges. Setting Country also records the country's ISO3
 * abbreviation and postal code settings and reloads the five division labels from the country.
 * Validate checks each field against the static validators on Locality and returns the first
 * failure it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Validation;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// ViewModel for <see cref="Locality"/> entities.
    /// </summary>
    public class LocalityViewModel : EditableViewModel, ILocalityViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalityViewModel"/> class.
        /// </summary>
        public LocalityViewModel(ICountryDataService countryDataService)
        {
           // The service is used only by Populate, which looks up the country by the model's ISO3
           // abbreviation.
           _countryDataService = countryDataService;
            // With ForceUpperCase off, both validator expressions come straight from the Locality
            // validators.
            ForceUpperCase = false;
        }

        #region Properties
        public string AdminDivision1
        {
            get
            {
                return _adminDivision1;
            }

            set
            {
                // The new value is compared with the current one before it is stored, so assigning
                // the same string again raises neither PropertyChanged nor LocalityChanged. The
                // other four division setters and PostalCode work the same way.
                if (AdminDivision1 != value)
                {
                    _adminDivision1 = value;
                    OnPropertyChanged("AdminDivision1");
                    FireLocalityChanged();
                }
            }
        }

        public string AdminDivision2
        {
            get
            {
                return _adminDivision2;
            }

            set
            {
                if (AdminDivision2 != value)
                {
                    _adminDivision2 = value;
                    OnPropertyChanged("AdminDivision2");
                    FireLocalityChanged();
                }
            }
        }

        public string AdminDivision3
        {
            get
            {
                return _adminDivision3;
            }

            set
            {
                if (AdminDivision3 != value)
                {
                    _adminDivision3 = value;
                    OnPropertyChanged("AdminDivision3");
                    FireLocalityChanged();
                }
            }
        }

        public string AdminDivision4
        {
            get
            {
                return _adminDivision4;
            }

            set
            {
                if (AdminDivision4 != value)
                {
                    _adminDivision4 = value;
                    OnPropertyChanged("AdminDivision4");
                    FireLocalityChanged();
                }
            }
        }

        public string AdminDivision5
        {
            get
            {
                return _adminDivision5;
            }

            set
            {
                if (AdminDivision5 != value)
                {
                    _adminDivision5 = value;
                    OnPropertyChanged("AdminDivision5");
                    FireLocalityChanged();
                }
            }
        }

        /// <summary>
        /// Only the Country setter fills this. Assigning it directly raises no notification and
        /// leaves Country unchanged. Prepare writes this abbreviation back to the model, not the
        /// Country object.
        /// </summary>
        public string CountryISO3Abbr { get; set; }

        public Country Country
        {
            get
            {
                return _country;
            }

            set
            {
                if (Country != value)
                {
                    _country = value;
                    // It is common for the country information to not be retrieved from the web yet localities are being loaded.
                    // Don't let it hold the localities back, but we need to make sure things are all remembered appropriately.
                    CountryISO3Abbr = _country.ISO3Abbr;
                    // HasPostalCodes and PostalCodeLabel raise no change notification of their
                    // own, so they are assigned before PropertyChanged is raised for Country.
                    HasPostalCodes = _country.HasPostalCodes;
                    if (HasPostalCodes)
                    {
                        // A country with postal codes but no label of its own gets "Postal Code".
                        // A country without postal codes gets a null label.
                        PostalCodeLabel = _country.PostalCodeLabel ?? "Postal Code";
                    }
                    else
                    {
                        PostalCodeLabel = null;
                    }
                    OnPropertyChanged("Country");
                    // The labels are refreshed after the Country notification, and LocalityChanged
                    // is raised last, so handlers of that event see the new labels.
                    PopulateAdminDivisionLabels();
                    FireLocalityChanged();
                }
            }
        }

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }

            set
            {
                if (PostalCode != value)
                {
                    _postalCode = value;
                    OnPropertyChanged("PostalCode");
                    FireLocalityChanged();
                }
            }
        }
        #endregion

        #region Labels

        public string AdminDivision1Label
        {
            get
            {
                return _adminDivision1Label;
            }
            private set
            {
                if (AdminDivision1Label != value)
                {
                    _adminDivision1Label = value;
                }
                // Unlike the data properties, this raises PropertyChanged even when the value is
                // unchanged, so PopulateAdminDivisionLabels always notifies all five labels. Label
                // changes never raise LocalityChanged.
                OnPropertyChanged("AdminDivision1Label");
            }
        }

        public string AdminDivision2Label
        {
            get
            {
                return _adminDivision2Label;
            }
            private set
            {
                if (AdminDivision2Label != value)
                {
                    _adminDivision2Label = value;
                }
                OnPropertyChanged("AdminDivision2Label");
            }
        }

        public string AdminDivision3Label
        {
            get
            {
                return _adminDivision3Label;
            }
            private set
            {
                if (AdminDivision3Label != value)
                {
                    _adminDivision3Label = value;
                }
                OnPropertyChanged("AdminDivision3Label");
            }
        }

        public string AdminDivision4Label
        {
            get
            {
                return _adminDivision4Label;
            }
            private set
            {
                if (AdminDivision4Label != value)
                {
                    _adminDivision4Label = value;
                }
                OnPropertyChanged("AdminDivision4Label");
            }
        }

        public string AdminDivision5Label
        {
            get
            {
                return _adminDivision5Label;
            }
            private set
            {
                if (AdminDivision5Label != value)
                {
                    _adminDivision5Label = value;
                }
                OnPropertyChanged("AdminDivision5Label");
            }
        }

        /// <summary>
        /// This is a plain auto-property, so assigning it raises no PropertyChanged.
        /// </summary>
        public string PostalCodeLabel { get; set; }

        public bool HasPostalCodes { get; set; }
        public bool ForceUpperCase { get; set; }

        #endregion

        #region Validation

        public string AdminDivisionValidatorExpression
        {
            get
            {
                // The upper-case case builds a new AdminDivisionValidationRule for its expression.
                // Otherwise the expression of AdminDivision1Validator serves all five division
                // fields.
                if (ForceUpperCase)
                {
                    var validator = new AdminDivisionValidationRule()
                    {
                        CharacterCasing = CharacterCasing.Upper,
                    };
                    return validator.Expression;
                }
                return Locality.AdminDivision1Validator.Expression;
            }
        }

        public string PostalCodeValidatorExpression
        {
            get
            {
                if (ForceUpperCase)
                {
                    // The upper-case variant keeps the maximum length of
                    // Locality.PostalCodeValidator and only changes the casing.
                    var validator = new StringValidationRule()
                    {
                        MaxLength = Locality.PostalCodeValidator.MaxLength,
                        CharacterCasing = CharacterCasing.Upper,
                    };
                    return validator.Expression;
                }
                return Locality.PostalCodeValidator.Expression;
            }
        }
        #endregion

        #region Public methods


        /// <summary>
        /// Null fields on the model become empty strings, so a later Prepare writes empty strings
        /// back rather than nulls. Each assignment below can raise LocalityChanged, so one Populate
        /// may raise the event several times. HasUnsavedChanges is reset only after every setter
        /// has run.
        /// </summary>
        public void Populate(Locality item)
        {
            AdminDivision1 = item.AdminDivision1 ?? String.Empty;
            AdminDivision2 = item.AdminDivision2 ?? String.Empty;
            AdminDivision3 = item.AdminDivision3 ?? String.Empty;
            AdminDivision4 = item.AdminDivision4 ?? String.Empty;
            AdminDivision5 = item.AdminDivision5 ?? String.Empty;
            PostalCode = item.PostalCode ?? String.Empty;
            Country = _countryDataService.RetrieveCountryByISO3Abbr(item.CountryISO3Abbr);
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// The country goes back to the model only as CountryISO3Abbr, the value last copied from
        /// the Country setter.
        /// </summary>
        public void Prepare(Locality item)
        {
            item.AdminDivision1 = AdminDivision1;
            item.AdminDivision2 = AdminDivision2;
            item.AdminDivision3 = AdminDivision3;
            item.AdminDivision4 = AdminDivision4;
            item.AdminDivision5 = AdminDivision5;

            item.CountryISO3Abbr = CountryISO3Abbr;
            item.PostalCode = PostalCode;

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The fields are checked in a fixed order: divisions 1 to 5, then the postal code. The
            // first invalid result ends the check. If every division passes, the postal code
            // result is returned whether it is valid or not. All checks use
            // CultureInfo.CurrentUICulture.
            ValidationResult result = Locality.AdminDivision1Validator.Validate(AdminDivision1, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Locality.AdminDivision2Validator.Validate(AdminDivision2, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Locality.AdminDivision3Validator.Validate(AdminDivision3, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Locality.AdminDivision4Validator.Validate(AdminDivision4, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Locality.AdminDivision5Validator.Validate(AdminDivision5, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Locality.PostalCodeValidator.Validate(PostalCode, CultureInfo.CurrentUICulture);
            return result;
        }
        #endregion

        #region Events
        public event EventHandler LocalityChanged;

        private void FireLocalityChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = LocalityChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private methods
        private void PopulateAdminDivisionLabels()
        {
            // ElementAtOrDefault returns null for positions past the end of the list. For example,
            // a country with two labels fills Label1 and Label2 and sets Label3 through Label5 to
            // null.
            var labels = new List<String>(Country.AdminDivisionLabels);
            AdminDivision1Label = labels.ElementAtOrDefault(0);
            AdminDivision2Label = labels.ElementAtOrDefault(1);
            AdminDivision3Label = labels.ElementAtOrDefault(2);
            AdminDivision4Label = labels.ElementAtOrDefault(3);
            AdminDivision5Label = labels.ElementAtOrDefault(4);
        }

        #endregion

        #region Private fields
        private string _adminDivision1;
        private string _adminDivision2;
        private string _adminDivision3;
        private string _adminDivision4;
        private string _adminDivision5;
        private string _adminDivision1Label;
        private string _adminDivision2Label;
        private string _adminDivision3Label;
        private string _adminDivision4Label;
        private string _adminDivision5Label;
        private Country _country;
        private ICountryDataService _countryDataService;
        private string _postalCode;

        #endregion
    }
}
