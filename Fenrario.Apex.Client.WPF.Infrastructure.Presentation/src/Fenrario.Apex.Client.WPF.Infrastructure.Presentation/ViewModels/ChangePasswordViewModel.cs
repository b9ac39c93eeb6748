/*
 * Backs a password-change dialog by holding the old, new and repeated passwords and checking them
 * each time the save command asks whether it can run. Validate runs its checks in a fixed order
 * and returns the first failure, and CanSaveExecute copies that failure's message into
 * ValidationError for display. Saving changes nothing itself: it raises UpdatePassword with the
 * old and new passwords and closes the view only when a handler marks the event handled.
 * RequiresOldPassword and PasswordPolicy are set from outside and turn the old-password and policy
 * checks on.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Validation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model for changing a user's password.
    /// </summary>
    public class ChangePasswordViewModel : BaseDialogViewModel, IChangePasswordViewModel
    {
        #region Member Data

        private string _oldPassword = string.Empty;
        private string _newPassword = string.Empty;
        private string _verifiedNewPassword = string.Empty;
        /// <summary>
        /// Holds the message of the first failed check from the latest CanSaveExecute call, or an
        /// empty string when everything passes.
        /// </summary>
        private string _validationError = string.Empty;
        /// <summary>
        /// While this stays null, Validate skips the length and digit-count policy check entirely.
        /// </summary>
        private PasswordPolicy _passwordPolicy;
        private readonly ICustomLogger _customLogger;
        private bool _requiresOldPassword;

        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the ChangePasswordViewModel class.
        /// </summary>
        /// <param name="titleInfo">The view title model reference.</param>
        /// <param name="customLogger">The logger to write event to.</param>
        public ChangePasswordViewModel(ITitleViewModel titleInfo, ICustomLogger customLogger)
            : base(titleInfo)
        {
            TitleInfo.Title = ProjectResources.ChangePasswordTitle;
            _customLogger = customLogger;
            // GetType returns the runtime type, so a subclass logs under its own name.
            _customLogger.SetLoggerName(GetType());
            // The can-execute delegate runs the full Validate, so the save button is enabled only
            // while every check passes.
            SaveCommand = new DelegateCommandEx<object>(SaveExecute, CanSaveExecute, _customLogger, true);
        }

        #endregion

        #region Bound Properties

        /// <summary>
        /// Gets and sets the old password.
        /// </summary>
        public string OldPassword
        {
            get
            {
                return _oldPassword;
            }
            set
            {
                // Skipping equal values avoids raising change notifications when the binding
                // writes back what it just read.
                if (_oldPassword != value)
                {
                    _oldPassword = value;
                    OnPropertyChanged("OldPassword");
                }
            }
        }

        /// <summary>
        /// Gets and sets the new password.
        /// </summary>
        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                if (_newPassword != value)
                {
                    _newPassword = value;
                    OnPropertyChanged("NewPassword");
                }
            }
        }

        /// <summary>
        /// Gets and sets the verified new password which should match NewPassword.
        /// </summary>
        public string VerifiedNewPassword
        {
            get
            {
                return _verifiedNewPassword;
            }
            set
            {
                if (_verifiedNewPassword != value)
                {
                    _verifiedNewPassword = value;
                    OnPropertyChanged("VerifiedNewPassword");
                }
            }
        }

        /// <summary>
        /// Gets and sets the validation applicable errors.
        /// </summary>
        public string ValidationError
        {
            get
            {
                return _validationError;
            }
            set
            {
                if (_validationError != value)
                {
                    _validationError = value;
                    OnPropertyChanged("ValidationError");
                }
            }
        }

        public ICommand SaveCommand { get; private set; }

        public event EventHandler<UpdatePasswordEventArgs> UpdatePassword;

        public bool RequiresOldPassword
        {
            get { return _requiresOldPassword; }
            set
            {
                // Unlike the other setters, this one raises the notification even when the value
                // is unchanged.
                _requiresOldPassword = value;
                OnPropertyChanged("RequiresOldPassword");
            }
        }

        public PasswordPolicy PasswordPolicy
        {
            get { return _passwordPolicy; }
            set
            {
                if (value != _passwordPolicy)
                {
                    _passwordPolicy = value;
                    OnPropertyChanged("PasswordPolicy");
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Command for saving the new password.
        /// </summary>
        /// <param name="view"></param>
        private void SaveExecute(object view)
        {
            // With no subscriber the save does nothing and the dialog stays open.
            if (UpdatePassword != null)
            {
                UpdatePasswordEventArgs eventArgs =
                    new UpdatePasswordEventArgs {OldPassword = OldPassword, NewPassword = NewPassword};
                UpdatePassword.Invoke(this, eventArgs);

                // The subscriber sets Handled to report success; leaving it false keeps the dialog
                // open so the user can correct the input and try again.
                if (eventArgs.Handled == true)
                {
                    var closeable = view as IChangePasswordView;
                    ((ICloseableView)closeable).Close();
                }
            }
        }

        /// <summary>
        /// Command for determining whether one can save the new password.
        /// </summary>
        /// <param name="o">Parameter to negotiate dependency command on when execution should occur.</param>
        /// <returns>True if can save, false otherwise</returns>
        private bool CanSaveExecute(object o)
        {
            // Runs on every can-execute query, so the shown error follows the current input as the
            // user types.
            ValidationResult validationResult = Validate();
            ValidationError = validationResult.IsValid ? "" : validationResult.ErrorContent.ToString();
            return validationResult.IsValid;
        }

        #endregion

        #region Overrides of BaseDialogViewModel

        /// <summary>
        /// Validates if the view is in a state that can be saved.
        /// </summary>
        /// <returns>A validation result if rules are violated.</returns>
        public override ValidationResult Validate()
        {
            ValidationResult result;

            // The old password is checked only when the caller has asked for it; otherwise
            // validation starts with the new password.
            if (RequiresOldPassword)
            {
                result = ChangePasswordValidation.OldPasswordValidator.Validate(OldPassword, CultureInfo.CurrentUICulture);
                if (result.IsValid != true)
                {
                    return result;
                }
            }
     
            // Each validator's failure is returned at once, so the user sees one message at a
            // time, in this order: old, new, verified, policy, mismatch.
            result = ChangePasswordValidation.NewPasswordValidator.Validate(NewPassword, CultureInfo.CurrentUICulture);
            if (result.IsValid != true)
            {
                return result;
            }

            result = ChangePasswordValidation.VerifiedNewPasswordValidator.Validate(VerifiedNewPassword, CultureInfo.CurrentUICulture);
            if (result.IsValid != true)
            {
                return result;
            }

            // The policy check runs before the match check, so a new password that breaks the
            // policy reports the policy message even if the two entries differ.
            if (PasswordPolicy != null)
            {
                if (ValidatePassword(NewPassword) == false)
                {
                    return new ValidationResult(false,
                        string.Format(ProjectResources.PasswordPolicyFormat, PasswordPolicy.MinimumLength,
                            PasswordPolicy.MinimumNumericCharacterCount));
                }
            }

            // string.Equals(string) is an ordinal comparison, so "Secret1" and "secret1" do not
            // match.
            if (NewPassword.Equals(VerifiedNewPassword))
            {
                return new ValidationResult(true, null);
            }

            string error = ProjectResources.PasswordsDoNotMatchError;
            return new ValidationResult(false, error);
        }
        #endregion
        private bool ValidatePassword(string password)
        {
            // Example with MinimumLength 8 and MinimumNumericCharacterCount 2: "abcdef12" passes
            // with length 8 and two digits, while "abcdefg1" fails with only one digit.
            // Char.IsDigit counts any Unicode decimal digit, not only 0 to 9.
            char[] pattern = password.ToCharArray();
            if (password.Length < PasswordPolicy.MinimumLength
                ||
                Array.FindAll(pattern, Char.IsDigit).Length < PasswordPolicy.MinimumNumericCharacterCount)
            {
                return false;
            }
            return true;
        }
    }
}
