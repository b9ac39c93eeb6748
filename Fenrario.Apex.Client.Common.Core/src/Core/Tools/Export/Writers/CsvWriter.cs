using Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces;

using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Writers
{
    /// <summary>
    /// Writes data for a CSV file.  This writer must also include the header.
    /// </summary>
    public class CsvWriter : IWriter
    {
        private const string CsvFormat = "{0}{1}";

        private readonly char _delimiter;
        private readonly StringBuilder _stringBuilder;

        /// <summary>
        /// Instantiates a new instance of CsvWriter using the provided template
        /// </summary>
        /// <param name="template">The template to export this file</param>
        public CsvWriter(IEntityExportFileTemplate template)
            : this(template, template.Delimiter)
        {}

        /// <summary>
        /// Instantiates a new instance of CsvWriter using the provided template and delimiter character
        /// </summary>
        /// <param name="template">The template to export this file</param>
        /// <param name="delimiter">The delimiter character to separte values</param>
        public CsvWriter(IEntityExportFileTemplate template, char delimiter)
        {
            _delimiter = delimiter;
            _stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// Adds a single model to this writer
        /// </summary>
        /// <param name="exportItem">The model to convert and add</param>
        public void AddItem(ExportItem exportItem)
        {
            var item = exportItem.Parents.Union(exportItem.Children);
            var streamString = new StringBuilder();

            foreach (var property in item)
            {
                var value = GetValue(property);

                streamString.AppendFormat(CsvFormat, _delimiter, value);
            }

            if (streamString.Length > 0)
            {
                //remove the first delimiter
                var stringValue = streamString.ToString().Substring(1);

                if (!string.IsNullOrEmpty(stringValue))
                    _stringBuilder.AppendLine(stringValue);
            }
        }

        /// <summary>
        /// Adds a collection of models to this writer
        /// </summary>
        /// <param name="exportItems">The collection of models to convert and add</param>
        public void AddItems(IEnumerable<ExportItem> exportItems)
        {
            foreach (var item in exportItems)
                AddItem(item);
        }

        /// <summary>
        /// Writes the collected models to the outputs
        /// </summary>
        /// <param name="exportErrors">If an error was encountered, this list will be filled with
        /// <see ref="ExportError"/> instances</param>
        /// <returns></returns>
        public string Write(out IList<ExportError> exportErrors)
        {
            exportErrors = new List<ExportError>();

            return _stringBuilder.ToString();
        }

        /// <summary>
        /// Gets the value of the property quoted and escaped for CSV if necessary.
        /// </summary>
        private string GetValue(ExportProperty property)
        {
            if (property.Value != null)
            {
                return property.ToDelimited(_delimiter);
            }
            return string.Empty;
        }
    }
}
