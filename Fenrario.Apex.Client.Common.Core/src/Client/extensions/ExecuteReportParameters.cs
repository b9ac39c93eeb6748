/*
 * Turns a report output format into a localized caption, a file extension, or a name-to-value
 * dictionary for pickers. The two switch methods are independent of each other, and both fall back
 * to the PDF answer for any value they do not list. The dictionary property holds no state of its
 * own and passes each read straight to the enumerator tool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension Class related to OutputFormatType.
    /// </summary>
    public static class ExecuteReportParametersOutputFormatTypeExtensions
    {
        /// <summary>
        /// Convert an OutputFormatType instance to a localized string.
        /// </summary>
        public static string ToLocalizedString(
            this ExecuteReportParameters.OutputFormatType self)
        {
            // Each listed format maps to its own resource caption. The method returns straight
            // from the case, so no value reaches the fallback below once it is matched.
            switch (self)
            {
                case ExecuteReportParameters.OutputFormatType.MSWord:
                    {
                        return ProjectResources.ReportFormatWord;
                    }
                case ExecuteReportParameters.OutputFormatType.MSExcel:
                    {
                        return ProjectResources.ReportFormatExcel;
                    }
                case ExecuteReportParameters.OutputFormatType.RTF:
                    {
                        return ProjectResources.ReportFormatRTF;
                    }
                case ExecuteReportParameters.OutputFormatType.HTML:
                    {
                        return ProjectResources.ReportFormatHTML;
                    }
                case ExecuteReportParameters.OutputFormatType.PDF:
                    {
                        return ProjectResources.ReportFormatPDF;
                    }
                case ExecuteReportParameters.OutputFormatType.XML:
                    {
                        return ProjectResources.ReportFormatXML;
                    }
                case ExecuteReportParameters.OutputFormatType.CharacterSeparatedValues:
                    {
                        return ProjectResources.ReportFormatCSV;
                    }
                case ExecuteReportParameters.OutputFormatType.CharacterSeparatedValuesRaw:
                    {
                        return ProjectResources.ReportFormatCSVRaw;
                    }
            }
            // Any value not named in the switch, including an integer cast to the enum that has no
            // member, is shown as PDF rather than failing.
            return ProjectResources.ReportFormatPDF;
        }

        /// <summary>
        /// Gets the report output formats.
        /// </summary>
        public static Dictionary<string, ExecuteReportParameters.OutputFormatType> ReportOutputFormatCollection
        {
            // Each read calls the enumerator tool again, because nothing is cached here. The three
            // false arguments are passed through as they stand.
            get { return EnumeratorTool.GetEnumeratorDictionary<ExecuteReportParameters.OutputFormatType>(false, false, false); }
        }

        /// <summary>
        /// Gets the file extension.
        /// </summary>
        public static string GetFileExtension(this ExecuteReportParameters.OutputFormatType self)
        {
            // This switch matches the caption switch above case for case, so a format added to one
            // should be added to the other.
            switch (self)
            {
                case ExecuteReportParameters.OutputFormatType.MSWord:
                    {
                        return ".doc";
                    }
                case ExecuteReportParameters.OutputFormatType.MSExcel:
                    {
                        return ".xls";
                    }
                case ExecuteReportParameters.OutputFormatType.RTF:
                    {
                        return ".rtf";
                    }
                case ExecuteReportParameters.OutputFormatType.HTML:
                    {
                        return ".html";
                    }
                case ExecuteReportParameters.OutputFormatType.PDF:
                    {
                        return ".pdf";
                    }
                case ExecuteReportParameters.OutputFormatType.XML:
                    {
                        return ".xml";
                    }
                case ExecuteReportParameters.OutputFormatType.CharacterSeparatedValues:
                    {
                        return ".csv";
                    }
                // Raw and plain separated-value output both get ".csv", so the extension alone
                // cannot tell them apart.
                case ExecuteReportParameters.OutputFormatType.CharacterSeparatedValuesRaw:
                    {
                        return ".csv";
                    }
            }
            // Unlisted values get ".pdf", in line with the PDF caption fallback, so a saved file's
            // name and its displayed format agree.
            return ".pdf";
        }
    }
}
