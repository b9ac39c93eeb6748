using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Validation rule for administrative division fields.
    /// </summary>
    public class AdminDivisionValidationRule : StringValidationRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdminDivisionValidationRule"/> class.
        /// </summary>
        public AdminDivisionValidationRule()
        {
            // Runs after the base constructor, so any limit the base rule sets is replaced: values
            // over 255 characters fail.
            MaxLength = 255;
        }
    }
}
