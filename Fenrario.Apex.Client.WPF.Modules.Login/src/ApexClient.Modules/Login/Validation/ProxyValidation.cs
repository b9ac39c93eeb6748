/*
 * Holds the shared validation rules for the proxy dialog's fields. The user ID, password and
 * confirmation are required strings of at most 100 characters, the URL is required with a cap of
 * 200, and the port is capped at 65535. Each rule names its field through a caption from the
 * view's resources.
 */
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Modules.Login.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Validation
{
    /// <summary>
    /// The rules are public static instances, so every caller validates against the same objects,
    /// and the port rule sets no Required flag, only MaxValue and HideSeparator.
    /// </summary>
    public class ProxyValidation
    {
        /// <summary>
        /// Validates the UserID
        /// </summary>
        public static StringValidationRule UserIDValidator = new StringValidationRule()
        {
            Required = true,
            MaxLength = 100,
            ValidatedProperty = ProxyView.UserNameCaption,
        };

        /// <summary>
        /// Validates the Password
        /// </summary>
        public static StringValidationRule PasswordValidator = new StringValidationRule()
        {
            Required = true,
            MaxLength = 100,
            ValidatedProperty = ProxyView.PasswordCaption,
        };

        /// <summary>
        /// Verified Password
        /// </summary>
        public static StringValidationRule VerifiedPasswordValidator = new StringValidationRule()
        {
            Required = true,
            MaxLength = 100,
            ValidatedProperty = ProxyView.ConfirmPasswordCaption,
        };

        /// <summary>
        /// Validator for Domain URL for Proxy Server
        /// </summary>
        public static StringValidationRule UrlValidator = new StringValidationRule()
        {
            Required = true,
            MaxLength = 200,
            ValidatedProperty = ProxyView.ServerUrlCaption,
        };

        /// <summary>
        /// Validator for Port property
        /// </summary>
        public static IntegerValidationRule PortValidator = new IntegerValidationRule()
        {
            MaxValue = 65535,
            HideSeparator = true,
            ValidatedProperty = ProxyView.PortCaption,
        };
    }
}
