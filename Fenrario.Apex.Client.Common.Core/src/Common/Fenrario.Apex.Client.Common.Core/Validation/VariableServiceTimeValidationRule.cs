namespace Fenrario.Apex.Client.Common.Core.Validation
{
    /// <summary>
    /// A validator that validates variable service time inputs.
    /// </summary>
    public class VariableServiceTimeValidationRule : ServiceTimeValidationRule
    {
        private const int _precision = 3;

        public VariableServiceTimeValidationRule()
        {
            Precision = _precision;
            ShowSeconds = true;
        }

        /// <summary>
        /// With precision 3 this gives "D3", which pads integers to three digits: 7 becomes "007".
        /// </summary>
        public static string PrecisionFormatString => $"D{_precision}";
    }
}
