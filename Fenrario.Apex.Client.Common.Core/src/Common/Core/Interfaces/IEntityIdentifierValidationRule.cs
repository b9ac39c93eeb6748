using System.Globalization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// A rule that validates an entity's identifier.
    /// </summary>
    public interface IEntityIdentifierValidationRule
    {
        /// <summary>
        /// This matches ValidationRule.Validate, so a WPF ValidationRule subclass can implement it
        /// directly.
        /// </summary>
        ValidationResult Validate(object value, CultureInfo cultureInfo);
    }
}
