using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Validation
{
    /// <summary>
    /// Change password validation settings.
    /// </summary>
    public class ChangePasswordValidation
    {
        #region Properties
        /// <summary>
        /// Gets Max length value.
        /// </summary>
        public static int MaxLength => Worker.MobileLoginPasswordMaxLength;

        /// <summary>
        /// Validator for old password input.
        /// </summary>
        public static StringValidationRule OldPasswordValidator;

        /// <summary>
        /// Validator for new password input.
        /// </summary>
        public static StringValidationRule NewPasswordValidator;

        /// <summary>
        /// Validator for verified new password input.
        /// </summary>
        public static StringValidationRule VerifiedNewPasswordValidator;
        #endregion

        #region Constructor
        /// <summary>
        /// The static constructor runs once, before the class is first used. All three rules share
        /// the worker's mobile login password max length, so changing that limit changes every
        /// field here.
        /// </summary>
        static ChangePasswordValidation()
        {
            // ValidatedProperty is set from the view's caption resource rather than a code
            // property name.
            OldPasswordValidator = new StringValidationRule
            {
                MaxLength = MaxLength,
                ValidatedProperty = ChangePasswordView.OldPasswordCaption
            };

            NewPasswordValidator = new StringValidationRule
            {
                MaxLength = MaxLength,
                ValidatedProperty = ChangePasswordView.NewPasswordCaption
            };

            // The confirmation field gets the same length limit as the new password. No rule here
            // compares the two values.
            VerifiedNewPasswordValidator = new StringValidationRule
            {
                MaxLength = MaxLength,
                ValidatedProperty = ChangePasswordView.ConfirmNewPasswordCaption
            };
        }
        #endregion
    }
}
