using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines late gps functions.
    /// </summary>
    public class LateGpsFunction
    {
        #region - Properties -

        /// <summary>
        /// Time Limit Validator.
        /// </summary>
        public static ServiceTimeValidationRule TimeLimitValidator = new ServiceTimeValidationRule
        {
            ValidatedProperty = ProjectResources.TimeLimitCaption
        };

        #endregion
    }

}
