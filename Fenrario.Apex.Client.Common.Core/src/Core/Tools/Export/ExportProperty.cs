using Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export
{
    /// <summary>
    /// An instance of <see ref="IPropertyExportTemplate"/>.  Used to keep track of the
    /// value after transformation.
    /// </summary>
    public class ExportProperty
    {
        /// <summary>
        /// Initializes a new ExportProperty 
        /// </summary>
        /// <param name="template">The template</param>
        /// <param name="value">The transformed value</param>
        public ExportProperty(IPropertyExportTemplate template, string value)
        {
            // Index stays null when the two-argument constructor is used.
            PropertyTemplate = template;
            Value = value;
        }

        /// <summary>
        /// Initializes a new ExportProperty 
        /// </summary>
        /// <param name="template">The template</param>
        /// <param name="value">The transformed value</param>
        /// <param name="index">The index</param>
        public ExportProperty(IPropertyExportTemplate template, string value, int index)
            : this(template, value)
        {
            Index = index;
        }

        /// <summary>
        /// Used to order properties in the Export Item.
        /// </summary>
        public int? Index { get; protected set; }

        /// <summary>
        /// The transformation template
        /// </summary>
        public IPropertyExportTemplate PropertyTemplate { get; protected set; }

        /// <summary>
        /// The value of the property after transformation.
        /// </summary>
        public string Value { get; protected set; }

        /// <summary>
        /// Delimits the string based on the delimiter found in the template.
        /// </summary>
        /// <param name="delimiter">The delimiter</param>
        /// <returns>The value delimited in the specified format</returns>
        public string ToDelimited(char delimiter)
        {
            var escapedValue = Value;

            // A value holding the delimiter, a double quote, CR or LF is wrapped in quotes with
            // inner quotes doubled. Anything else is returned unchanged. Value must be non-null
            // here. With ',': a"b,c becomes "a""b,c".
            if (Value.IndexOfAny(new[]
            {
                delimiter,
                '"',
                '\r',
                '\n'
            }) > -1)
            {
                //coded value has embedded quotes
                escapedValue = escapedValue.Replace("\"", "\"\"");
                // Wrap only after doubling, or the enclosing quotes would be doubled too.
                escapedValue = string.Format("\"{0}\"", escapedValue);
            }

            return escapedValue;
        }
    }
}
