/*
 * Converts a password policy violation kind into its localized message. Each of six kinds has its
 * own message, and any other value gets the unexpected error message.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class PasswordPolicyViolationExtensions
    {
        /// <summary>
        /// Extends the enum nested in PasswordPolicyViolation, so it takes a violation kind, not a
        /// violation object.
        /// </summary>
        public static string ToLocalizedString(this PasswordPolicyViolation.ViolationType self)
        {
            switch (self)
            {
                case PasswordPolicyViolation.ViolationType.TooShort:
                    return RMWResources.PasswordTooShortViolation;
                case PasswordPolicyViolation.ViolationType.AlreadyUsed:
                    return RMWResources.PasswordAlreadyUsedViolation;
                case PasswordPolicyViolation.ViolationType.Expired:
                    return RMWResources.PasswordExpiredViolation;
                case PasswordPolicyViolation.ViolationType.TooFewAlphaCharacters:
                    return RMWResources.PasswordTooFewAlphaViolation;
                case PasswordPolicyViolation.ViolationType.TooFewNumericCharacters:
                    return RMWResources.PasswordTooFewNumericViolation;
                case PasswordPolicyViolation.ViolationType.UsernameMatch:
                    return RMWResources.PasswordUsernameMatchViolation;
                // An unlisted kind shows the general unexpected error text rather than an empty
                // string, so the user still sees a message.
                default:
                    return RMWResources.UnexpectedErrorError;
            }
        }
    }
}
