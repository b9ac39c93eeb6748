using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{

    /// <summary>
    /// Provides support for user security.  User security controls how system users authenticate
    /// into the system (through the System user id and password) and the password integrity constraints
    /// need to conform to create a valid password.
    /// </summary>
    public class UserSecurityViewModel : BaseDialogViewModel, IUserSecurityViewModel
    {
        #region Member Data

        /// <summary>
        /// Default password validation rule for number of days before password expires.
        /// </summary>
        public static IntegerValidationRule PasswordExpireAfterDaysValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordExpireAfterDays",
            MinValue = 10,
            MaxValue = 365,
            AllowNullValue = true
        };

        /// <summary>
        /// Default password validation rule for send out notification of password expiration.
        /// </summary>
        public static IntegerValidationRule NotifyPasswordExpireInDaysValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "NotifyPasswordExpireInDays",
            MinValue = 1,
            MaxValue = 30,
            AllowNullValue = true
        };

        /// <summary>
        /// Default password validation rule on how many password history.
        /// </summary>
        public static IntegerValidationRule PasswordHistoryLengthValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordHistoryLength",
            MinValue = 1,
            MaxValue = 10,
            AllowNullValue = true
        };

        /// <summary>
        /// Default password validation rule on number of password attempts before locking user out.
        /// </summary>
        public static IntegerValidationRule PasswordAttemptsBeforeLockingUserOutValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordAttemptsBeforeLockingUserOut",
            MinValue = 3,
            MaxValue = 25,
            AllowNullValue = true
        };

        /// <summary>
        /// Default password validation rule for minimum password length.
        /// </summary>
        public static IntegerValidationRule PasswordMinimumLengthValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordMinimumLength",
            MinValue = 8,
            MaxValue = 99,
            AllowNullValue = false
        };

        /// <summary>
        /// Default password validation rule for minimum uppercase chars in password.
        /// </summary>
        private static IntegerValidationRule PasswordMinimumUppercaseCharacterCountValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordMinimumUppercaseCharacterCount",
            MinValue = 0,
            MaxValue = 99,
            AllowNullValue = false
        };

        /// <summary>
        /// Default password validation rule for minimum lowercase chars in password.
        /// </summary>
        private static IntegerValidationRule PasswordMinimumLowercaseCharacterCountValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordMinimumLowercaseCharacterCount",
            MinValue = 0,
            MaxValue = 99,
            AllowNullValue = false
        };

        /// <summary>
        /// Default password validation rule for minimum Numeric chars in password.
        /// </summary>
        public static IntegerValidationRule PasswordMinimumNumericCharacterCountValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordMinimumNumericCharacterCount",
            MinValue = 0,
            MaxValue = 99,
            AllowNullValue = false
        };

        /// <summary>
        /// Default password validation rule for minimum special chars in password.
        /// </summary>
        private static IntegerValidationRule PasswordMinimumSpecialCharacterCountValidator = new IntegerValidationRule()
        {
            ValidatedProperty = "PasswordMinimumSpecialCharacterCount",
            MinValue = 0,
            MaxValue = 99,
            AllowNullValue = false
        };


        private readonly ICustomLogger _customLogger;
        private readonly IUnityContainer _container;
        private short _passwordExpireAfterDays;
        private bool _passwordExpireAfterDaysIsEnabled;
        private short _notifyPasswordExpireInDays;
        private short _passwordHistoryLength;
        private short _passwordAttemptsBeforeLockingUserOut;
        private bool _enableLockingUserOut;
        private short _passwordMinimumLength;
        private short _passwordMinimumUppercaseCharacterCount;
        private short _passwordMinimumLowercaseCharacterCount;
        private short _passwordMinimumNumericCharacterCount;
        private short _passwordMinimumSpecialCharacterCount;
        private bool _passwordAllowUsernameMatch;
        private bool _preventPreviousPasswordReuse;
        private string _validationErrors;
        private bool _enablePasswordPolicy;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for user security view model.
        /// </summary>
        /// <param name="titleInfo">Dialog title.</param>
        /// <param name="customLogger">Write traces to log provider.</param>
        /// <param name="container">Unity Container.</param>
        public UserSecurityViewModel(ITitleViewModel titleInfo, ICustomLogger customLogger, IUnityContainer container)
            : base(titleInfo)
        {
            
            // _container must be assigned before RetrieveAuthenticationPolicy runs, because that
            // call resolves the data service from it.
            TitleInfo.Title = ProjectResources.UserSecurityTitle;
            _customLogger = customLogger;
            // CanSaveExecute runs Validate, so each CanExecute query also refreshes
            // ValidationErrors.
            SaveCommand = new DelegateCommandEx<object>(SaveExecute, CanSaveExecute, _customLogger, true);
            CloseViewCommand = new DelegateCommandEx<object>(CloseViewExecute, true);
            _container = container;
            // This call also stores the result in DomainAuthenticationPolicy. It returns null when
            // no policy or no service is found, and Populate then falls back to default policy
            // objects.
            AuthenticationPolicy authPolicy = RetrieveAuthenticationPolicy();
            
            Populate(authPolicy);

            //Reset the cursor
            System.Windows.Input.Mouse.OverrideCursor = null;
        }

        #endregion Constructors

        #region VM Bound Properties

        /// <summary>
        /// Gets or sets the expire after days for password.
        /// </summary>
        public short PasswordExpireAfterDays
        {
            get
            {
                return _passwordExpireAfterDays;
            }
            set
            {
                _passwordExpireAfterDays = value;
                OnPropertyChanged("PasswordExpireAfterDays");
            }
        }

        /// <summary>
        /// Gets or sets the expire after days for password.
        /// </summary>
        public bool PasswordExpireAfterDaysIsEnabled
        {
            get
            {
                return _passwordExpireAfterDaysIsEnabled;
            }
            set
            {
                _passwordExpireAfterDaysIsEnabled = value;
                OnPropertyChanged("PasswordExpireAfterDaysIsEnabled");
            }
        }

        /// <summary>
        /// Gets or sets the notify password expire in days field.
        /// </summary>
        public short NotifyPasswordExpireInDays
        {
            get
            {
                return _notifyPasswordExpireInDays;
            }
            set
            {
                _notifyPasswordExpireInDays = value;
                OnPropertyChanged("NotifyPasswordExpireInDays");
            }
        }

        /// <summary>
        /// Gets or sets the previous password history flag for password.
        /// </summary>
        public bool PreventPreviousPasswordReuse
        {
            get
            {
                return _preventPreviousPasswordReuse;
            }
            set
            {
                _preventPreviousPasswordReuse = value;
                OnPropertyChanged("PreventPreviousPasswordReuse");
            }
        }
        /// <summary>
        /// Gets or sets the password history length field.
        /// </summary>
        public short PasswordHistoryLength
        {
            get
            {
                return _passwordHistoryLength;
            }
            set
            {
                _passwordHistoryLength = value;
                OnPropertyChanged("PasswordHistoryLength");
            }
        }
        /// <summary>
        /// Gets or sets the number of password attempts before lockin user out field.
        /// </summary>
        public short PasswordAttemptsBeforeLockingUserOut
        {
            get
            {
                return _passwordAttemptsBeforeLockingUserOut;
            }
            set
            {
                _passwordAttemptsBeforeLockingUserOut = value;
                OnPropertyChanged("PasswordAttemptsBeforeLockingUserOut");
            }
        }
        /// <summary>
        /// Gets or sets the user lockout flag field.
        /// </summary>
        public bool EnableLockingUserOut
        {
            get
            {
                return _enableLockingUserOut;
            }
            set
            {
                _enableLockingUserOut = value;
                OnPropertyChanged("EnableLockingUserOut");
            }
        }
        /// <summary>
        /// Gets or sets the minimum password length field.
        /// </summary>
        public short PasswordMinimumLength
        {
            get
            {
                return _passwordMinimumLength;
            }
            set
            {
                _passwordMinimumLength = value;
                OnPropertyChanged("PasswordMinimumLength");
            }
        }
        /// <summary>
        /// Gets or sets the uppercase char length in password field.
        /// </summary>
        public short PasswordMinimumUppercaseCharacterCount
        {
            get
            {
                return _passwordMinimumUppercaseCharacterCount;
            }
            set
            {
                _passwordMinimumUppercaseCharacterCount = value;
                OnPropertyChanged("PasswordMinimumUppercaseCharacterCount");
            }
        }
        /// <summary>
        /// Gets or sets the lowercase char length in password field.
        /// </summary>
        public short PasswordMinimumLowercaseCharacterCount
        {
            get
            {
                return _passwordMinimumLowercaseCharacterCount;
            }
            set
            {
                _passwordMinimumLowercaseCharacterCount = value;
                OnPropertyChanged("PasswordMinimumLowercaseCharacterCount");
            }
        }

        /// <summary>
        /// Gets or sets the numeric char length in password field.
        /// </summary>
        public short PasswordMinimumNumericCharacterCount
        {
            get
            {
                return _passwordMinimumNumericCharacterCount;
            }
            set
            {
                _passwordMinimumNumericCharacterCount = value;
                OnPropertyChanged("PasswordMinimumNumericCharacterCount");
            }
        }

        /// <summary>
        /// Gets or sets the special char length in password field.
        /// </summary>
        public short PasswordMinimumSpecialCharacterCount
        {
            get
            {
                return _passwordMinimumSpecialCharacterCount;
            }
            set
            {
                _passwordMinimumSpecialCharacterCount = value;
                OnPropertyChanged("PasswordMinimumSpecialCharacterCount");
            }
        }
        /// <summary>
        /// Gets or sets the username match flag in password constrains field.
        /// </summary>
        public bool PasswordAllowUsernameMatch
        {
            get
            {
                return _passwordAllowUsernameMatch;
            }
            set
            {
                _passwordAllowUsernameMatch = value;
                OnPropertyChanged("PasswordAllowUsernameMatch");
            }
        }

        public string ValidationErrors
        {
            get
            {
                return _validationErrors;
            }
            set
            {
                _validationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }

        public AuthenticationPolicy DomainAuthenticationPolicy { get; set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand CloseViewCommand { get; set; }
        public bool EnablePasswordPolicy
        {
            get { return _enablePasswordPolicy; }
            set
            {
                _enablePasswordPolicy = value;
                OnPropertyChanged("EnablePasswordPolicy");
            }
        }
        #endregion


        #region Helpers

        /// <summary>
        /// Matches the various UI display or settings for the view model.
        /// </summary>
        /// <remarks>
        /// These attributes appear within nullable noninitialized property values which produced indeterministic
        /// behavior.  Therefore, the values are populated in a deterministic manner.
        /// </remarks>
        /// <param name="authenticationPolicy">The authenication policy from retrieved from the database.</param>
        public void Populate(AuthenticationPolicy authenticationPolicy)
        {
            // Under federated single sign-on every enable flag below is forced off and Validate
            // always fails, so the dialog can show the policy but never save it.
            EnablePasswordPolicy = !UserPermissions.Current.IsFederatedSingleSignOn;

            // A missing policy, or a missing Password or User part, is replaced by a new default
            // object. This keeps every bound field defined even when nothing came back from the
            // server.
            PasswordPolicy password = (authenticationPolicy != null ? authenticationPolicy.Password : null) ?? new PasswordPolicy();
            UserPolicy user = (authenticationPolicy != null ? authenticationPolicy.User : null) ?? new UserPolicy();

            PasswordExpireAfterDays = password.ExpireAfterDays;
            PasswordExpireAfterDaysIsEnabled = password.ExpirationEnabled && EnablePasswordPolicy;
            NotifyPasswordExpireInDays = password.ExpirationNotificationDays;
            // There is no stored reuse flag. The checkbox comes from HistoryLength > 0. A stored
            // length of 5 shows as checked, and Prepare writes 0 when it is unchecked, so the next
            // load shows it unchecked.
            PreventPreviousPasswordReuse = password.HistoryLength > 0 && EnablePasswordPolicy;
            PasswordHistoryLength = password.HistoryLength;

            PasswordAttemptsBeforeLockingUserOut = user.InvalidLoginsBeforeLockout;
            EnableLockingUserOut = user.InvalidLoginLockoutEnabled && EnablePasswordPolicy;

            PasswordMinimumLength = password.MinimumLength;
            PasswordMinimumUppercaseCharacterCount = password.MinimumUppercaseCharacterCount;
            PasswordMinimumLowercaseCharacterCount = password.MinimumLowercaseCharacterCount;
            PasswordMinimumNumericCharacterCount = password.MinimumNumericCharacterCount;
            PasswordMinimumSpecialCharacterCount = password.MinimumSpecialCharacterCount;
            PasswordAllowUsernameMatch = password.AllowUsernameMatch;
        }

        /// <summary>
        /// Prepares the password domain object for being update to the database.
        /// </summary>
        public void Prepare()
        {
            // Precondition: DomainAuthenticationPolicy has been set, as SaveExecute does just
            // before calling this. Only the fields assigned below are overwritten; the rest keep
            // their retrieved values.
            AuthenticationPolicy domainAuthenticationPolicy = DomainAuthenticationPolicy;

            if (domainAuthenticationPolicy.User == null)
            {
                domainAuthenticationPolicy.User = new UserPolicy();
            }

            if (domainAuthenticationPolicy.Password == null)
            {
                domainAuthenticationPolicy.Password = new PasswordPolicy();
            }

            domainAuthenticationPolicy.User.InvalidLoginLockoutEnabled = EnableLockingUserOut;
            //If we don't allow locking user out, clear the attempts history allowed.
            if (EnableLockingUserOut == false)
            {
                // Zeroing goes through the bound property, so the view also shows 0. It must
                // happen before the copy on the next statement, or the old count would be saved.
                PasswordAttemptsBeforeLockingUserOut = 0;
            }
            domainAuthenticationPolicy.User.InvalidLoginsBeforeLockout = PasswordAttemptsBeforeLockingUserOut;

            domainAuthenticationPolicy.Password.ExpirationEnabled = PasswordExpireAfterDaysIsEnabled;
            // With expiration off, both day fields are stored as 0. For example, 90 and 14 become
            // 0 and 0.
            if (PasswordExpireAfterDaysIsEnabled == false)
            {
                PasswordExpireAfterDays = 0;
                NotifyPasswordExpireInDays = 0;
            }
            domainAuthenticationPolicy.Password.ExpireAfterDays = PasswordExpireAfterDays;

            domainAuthenticationPolicy.Password.ExpirationNotificationDays = NotifyPasswordExpireInDays;
            // A history length of 0 is how "no reuse prevention" is stored, which matches the
            // HistoryLength > 0 test in Populate.
            if (PreventPreviousPasswordReuse == false)
            {
                PasswordHistoryLength = 0;
            }
            domainAuthenticationPolicy.Password.HistoryLength = PasswordHistoryLength;
            domainAuthenticationPolicy.Password.MinimumLength = PasswordMinimumLength;
            domainAuthenticationPolicy.Password.MinimumUppercaseCharacterCount = PasswordMinimumUppercaseCharacterCount;
            domainAuthenticationPolicy.Password.MinimumLowercaseCharacterCount = PasswordMinimumLowercaseCharacterCount;
            domainAuthenticationPolicy.Password.MinimumNumericCharacterCount = PasswordMinimumNumericCharacterCount;
            domainAuthenticationPolicy.Password.MinimumSpecialCharacterCount = PasswordMinimumSpecialCharacterCount;
            domainAuthenticationPolicy.Password.AllowUsernameMatch = PasswordAllowUsernameMatch;
        }

        /// <summary>
        /// Retrieves the authentication policy.
        /// </summary>
        public AuthenticationPolicy RetrieveAuthenticationPolicy()
        {
            // Resolved on every call, so a save always works from a freshly retrieved copy of the
            // policy.
            IEntityDataService<AuthenticationPolicy> authenticationPolicyService =
                _container.Resolve<IEntityDataService<AuthenticationPolicy>>();

            RetrievalOptions retrievalOptions = new RetrievalOptions
            {
                Type = typeof(AuthenticationPolicy).Name,
                PropertyInclusionMode = PropertyInclusionMode.IncludeExclude
            };

            if (authenticationPolicyService != null)
            {
                DomainAuthenticationPolicy =
                    authenticationPolicyService.Retrieve(retrievalOptions, null).FirstOrDefault();
                return DomainAuthenticationPolicy;
            }

            return null;
        }

        #endregion Helpers

        #region Commands

        /// <summary>
        /// Saves the user security settings.
        /// </summary>
        /// <param name="view"></param>
        private void SaveExecute(object view)
        {
            try
            {
                // The policy is retrieved again just before Prepare, so the edited values are
                // applied to the current stored copy rather than to the one loaded when the dialog
                // opened.
                DomainAuthenticationPolicy  = RetrieveAuthenticationPolicy();
                Prepare();
                List<AuthenticationPolicy> domainAuthenticationPolicyList =
                    new List<AuthenticationPolicy> {DomainAuthenticationPolicy};

                IEntityDataService<AuthenticationPolicy> userPasswordDataService = _container.Resolve<IEntityDataService<AuthenticationPolicy>>();

                // The dialog closes only when Update returns true. A false result shows a generic
                // error, and an exception shows its message; in both cases the dialog stays open.
                if (userPasswordDataService.Update(domainAuthenticationPolicyList, null) == true)
                {
                    FireRequestClose(view);
                }
                else
                {
                    MessageBox.Show(ProjectResources.ErrorSavingSecuritySettingsCaption, ProjectResources.UserSecurityUpdateCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                //NOTE: We want the user to know the error that occurred while saving the entity.
                //      We list the error extended messages so that the user can take the
                //      appropriate action with the message that contains the internal error.
                MessageBox.Show(string.Format(ProjectResources.ErrorSavingSecuritySettingsExtendedCaption, Environment.NewLine, ex.Message), ProjectResources.UserSecurityUpdateCaption, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Can the user security settings be saved.
        /// </summary>
        /// <param name="o">Parameter to match the save command argument.</param>
        /// <returns>Can we save the settings.</returns>
        private bool CanSaveExecute(object o)
        {
            return Validate().IsValid;
        }

        private void CloseViewExecute(object view)
        {
            FireRequestClose(view);
        }
        #endregion


        #region Overrides of BaseDialogViewModel

        /// <summary>
        /// Validation of the user security view.
        /// </summary>
        /// <returns>Validation result.</returns>
        public override ValidationResult Validate()
        {
            StringBuilder errors = new StringBuilder();
 
            // For a disabled section, the || short-circuits, so its rule never runs and adds no
            // message. For example, with lockout off, an attempts value of 0 is not reported even
            // though the rule's minimum is 3.
            bool validState = EnableLockingUserOut == false ||
                              !TryAppendValidationError(PasswordAttemptsBeforeLockingUserOutValidator, (int)PasswordAttemptsBeforeLockingUserOut, UserSecurityView.NumberOfPasswordAttemptsLockoutCaption, errors);
            // &= on bool does not short-circuit, so every remaining rule still runs and all of
            // their messages are collected in one pass. Rewriting these as && would stop at the
            // first failure.
            validState &= PasswordExpireAfterDaysIsEnabled == false ||
                               !TryAppendValidationError(PasswordExpireAfterDaysValidator, (int)PasswordExpireAfterDays, UserSecurityView.PasswordExpiresAfterDaysCaption, errors);
            validState &= PasswordExpireAfterDaysIsEnabled == false ||
                               !TryAppendValidationError(NotifyPasswordExpireInDaysValidator, (int)NotifyPasswordExpireInDays, UserSecurityView.DaysToSendNotificationsCaption, errors);
            validState &= PreventPreviousPasswordReuse == false ||
                               !TryAppendValidationError(PasswordHistoryLengthValidator, (int)PasswordHistoryLength, UserSecurityView.PreviousPasswordsThatCantBeUsedCaption, errors);
            // The length and character-count rules always run, whatever the enable flags are, and
            // none of them accept null.
            validState &= !TryAppendValidationError(PasswordMinimumLengthValidator, (int)PasswordMinimumLength, UserSecurityView.PasswordMinimumLengthCaption, errors);
            validState &= !TryAppendValidationError(PasswordMinimumUppercaseCharacterCountValidator, (int)PasswordMinimumUppercaseCharacterCount, UserSecurityView.PasswordMinimumUppercaseCharacterCountCaption, errors);
            validState &= !TryAppendValidationError(PasswordMinimumLowercaseCharacterCountValidator, (int)PasswordMinimumLowercaseCharacterCount, UserSecurityView.PasswordMinimumLowercaseCharacterCountCaption, errors);
            validState &= !TryAppendValidationError(PasswordMinimumNumericCharacterCountValidator, (int)PasswordMinimumNumericCharacterCount, UserSecurityView.PasswordMinimumNumericCharacterCountCaption, errors);
            validState &= !TryAppendValidationError(PasswordMinimumSpecialCharacterCountValidator, (int)PasswordMinimumSpecialCharacterCount, UserSecurityView.PasswordMinimumSpecialCharacterCountCaption, errors);

            // Federated single sign-on always makes the result invalid, even when every field
            // passes. This keeps SaveCommand disabled.
            if (!EnablePasswordPolicy)
            {
                validState = false;
                errors.AppendLine(ProjectResources.PasswordPolicyIsReadOnlyForFederatedSsoCustomersCaption);
            }
            // Stored for the view as well as returned, so the visible error text matches the last
            // validation.
            ValidationErrors = errors.ToString();

            return new ValidationResult(validState, errors.ToString());
        }

        /// <summary>
        /// Returns true when an error was appended, which is the opposite of the rule's IsValid,
        /// hence the ! at each call. Values are cast to int before boxing, so the rule receives an
        /// int rather than a short.
        /// </summary>
        private bool TryAppendValidationError(BaseValidationRule rule, object value, string caption, StringBuilder errors)
        {
            ValidationResult validationResult = rule.Validate(value, System.Globalization.CultureInfo.InvariantCulture);
            if (validationResult.IsValid)
            {
                return false;
            }
            // The property name in the rule's message is replaced with the on-screen caption. For
            // example, a message naming "PasswordMinimumLength" shows the caption text instead.
            errors.AppendLine(validationResult.ErrorContent.ToString().Replace(rule.ValidatedProperty, caption));
            return true;
        }
        #endregion Overrides of BaseDialogViewModel
    }
}
