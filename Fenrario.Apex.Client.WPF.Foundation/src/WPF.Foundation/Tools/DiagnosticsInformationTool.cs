/*
 * Lazily lists files in the log directory whose path contains the user name, compared
 * case-sensitively; an empty name matches every file.
 */
using System.IO;
using System.Windows;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Foundation;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    public class DiagnosticsInformationTool
    {
        #region Public methods
        public static IEnumerable<string> GetFileList(string username)
        {
            return Directory.EnumerateFiles(LogfilePathRetriever.LogfileDirectory).Where(g => g.Contains(username));
        }

        #endregion Public methods
    }
}
