using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces;

using log4net;

using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Writers
{
    /// <summary>
    /// A serializer for application specific types using the provided
    /// <see ref="IEntityExportFileTemplate"/> to properly export result.
    /// </summary>
    public class ExportSerializer<TType>
    {
        //c_log4net -- used for logging
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ExportSerializer<TType>).GetNameWithGenericArgs());

        private readonly IEntityExportFileTemplate _template;
        private readonly bool _showHeaders;

        /// <summary>
        /// Initializes a new instance of ExportSerializer
        /// </summary>
        /// <param name="template">The template used to transform and export the data</param>
        /// <param name="showHeaders">True if column headers should be exported.</param>
        public ExportSerializer(IEntityExportFileTemplate template, bool showHeaders = false)
        {
            _template = template;
            _showHeaders = showHeaders;
        }

        /// <summary>
        /// Writes the provided items to based on the given file type inside the template.
        /// </summary>
        /// <param name="items">The items to convert</param>
        /// <param name="exportErrors">If there are transforms that result in incorrect data transfers, the errors
        /// will be described in this paramter</param>
        /// <returns>A string representation of the items converted</returns>
        public string Write(IEnumerable<ExportItem> items, out IList<ExportError> exportErrors, List<(string, string)> columnMappings)
        {
            IWriter writer;

            // Only CSV is handled. Any other file type is logged and raises
            // NotImplementedException before any item is read.
            if (_template.ExportFileType == TransferExportFileTypeDto.CSV)
            {
                writer = new CsvWriter(_template);
            }
            else
            {
                _logger.ErrorFormat("Export Serializer - Unimplemented File Type: {0}", _template.ExportFileType);
                throw new NotImplementedException(_template.ExportFileType.ToString());
            }

            // The header row is added before the items so it becomes the first line.
            // columnMappings is only read when headers are on, and a null list then throws in the
            // loop.
            if (_showHeaders)
            {
                var headerItem = GetHeaders(columnMappings);
                writer.AddItem(headerItem);
            }
            writer.AddItems(items);
            // exportErrors comes from the writer, and the CSV writer returns an empty list.
            return writer.Write(out exportErrors);
        }

        #region Show Headers in export
        /// <summary>
        /// This implementation of GetHeaders requires the columnMappings to be in the order in which 
        /// the ExportProperty objects are written in the CsvWriter / FixWidthWriter classes
        /// so the column headers will match the values.
        /// </summary>
        /// <param name="columnMappings"></param>
        /// <returns></returns>
        private ExportItem GetHeaders(List<(string, string)> columnMappings)
        {
            var exportItem = new ExportItem();
            // Each mapping becomes one header column in list order, so the mappings must follow
            // the order in which item properties are written. Item1 is the header text and Item2
            // is not read here. A null Item1 stays null and ends up as an empty header cell.
            foreach (var mapping in columnMappings)
            {
                // .Parents list in the ExportItem will get rendered into columns (probably not the best implementation of reusing the writers like this), pass a null template
                exportItem.Parents.Add(new ExportProperty(null, mapping.Item1?.ToString()));
            }
            return exportItem;
        }
        #endregion
    }
}
