using System;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export
{
    /// <summary>
    /// Attribute to be set in the Transfer Object and consumed by the Mapping Template service to return the list of Enum values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class TransferableEnumerationAcceptedValues : Attribute
    {
        /// <summary>
        /// Initializes an instance of TransferableEnumerationAcceptedValues
        /// </summary>
        /// <param name="allowedValues">List of suppopted value for the Enum</param>
        public TransferableEnumerationAcceptedValues(params string[] allowedValues)
        {
            // With no arguments, params yields an empty array rather than null, while an explicit
            // null argument is stored as null.
            AllowedValues = allowedValues;
        }

        /// <summary>
        /// The allowed values
        /// </summary>
        internal string[] AllowedValues { get; set; }
    }
}
