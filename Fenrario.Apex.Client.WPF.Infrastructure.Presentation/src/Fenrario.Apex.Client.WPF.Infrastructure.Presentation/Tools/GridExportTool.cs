/*
 * Exports DevExpress grid controls to a file the user picks, in xls, xlsx, pdf, html or, for a
 * single grid, csv. Each public entry point asks for a path through GetExportFilePath and runs an
 * Export overload, optionally inside an ApplicationWaitService scope. On success it calls
 * OpenExportFile, which reworks some columns of workbook outputs and offers to open the file. The
 * static _isWorkbook flag carries the format decision from Export to OpenExportFile, so
 * OpenExportFile reflects whichever export ran last. The message service and logger are resolved
 * from the service locator on first use and cached.
 */
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools.Export;
using Fenrario.Apex.Client.Common.Core.Tools.Export.Writers;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Cell = DevExpress.Spreadsheet.Cell;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    public static class GridExportTool
    {
        #region Members
        public static readonly int GridMaxExportCount = 50000;
        private static IUserMessageService _userMessageService;
        private static ICustomLogger _logger;
        /// <summary>
        /// Set by an Export overload when the extension matches a case: true for xls, xlsx and csv,
        /// false for pdf and html, and left unchanged otherwise. OpenExportFile reads it to decide
        /// whether to load and rewrite the file as a workbook; being static, it is shared by every
        /// caller.
        /// </summary>
        private static bool _isWorkbook;

        /// <summary>
        /// Text mode writes cell values as their displayed text; the multi-grid export uses Value
        /// mode instead.
        /// </summary>
        private static readonly XlsExportOptions _xlsExportOptions =
            new XlsExportOptions(TextExportMode.Text);

        private static readonly XlsxExportOptions _xlsxExportOptions =
            new XlsxExportOptions(TextExportMode.Text);

        /// <summary>
        /// Stripped from the suggested file name, so a default of "Orders 1/2: North" becomes
        /// "Orders 12 North".
        /// </summary>
        private static readonly string[] _invalidFileChars = new[]
        {
            "/",
            "\\",
            ":",
            "*",
            "?",
            "'",
            "<",
            ">",
            "|"
        };

        private static readonly string _fileTypeFilter =
            ProjectResources.ExportFileTypeFilter;

        /// <summary>
        /// Declared const so it can serve as a switch case label as well as the dialog's default
        /// extension.
        /// </summary>
        private const string _defaultFileTypeExtension = ".xls";
        #endregion

        #region Public Method
        /// <summary>
        /// Exports the specified grid to file. The file type will be determined based upon the extension provided
        /// via the filePath. If no type is set, xls will attempted to be used. If a file with the same path already
        /// exists, it will be overwritten by the file being exported.
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <param name="defaultFileName">The default name of the file.</param>
        /// <param name="showWaitCursor">if set to <c>true</c> [show wait cursor].</param>
        public static void ExportGrid(
            BaseGridControl grid,
            string defaultFileName,
            bool showWaitCursor = false)
        {
            // A cancelled dialog or a file another process holds ends the call here with nothing
            // exported.
            if (GetExportFilePath(defaultFileName, out string filePath))
            {
                bool exportStatus = false;

                if (showWaitCursor)
                {
                    // The ApplicationWaitService instance lives exactly as long as the Export
                    // call.
                    using (new ApplicationWaitService())
                    {
                        exportStatus = Export(grid, filePath);
                    }
                }
                else
                {
                    exportStatus = Export(grid, filePath);
                }

                // Export returns false for a non-table view or after reporting its own error; only
                // true leads to the open prompt.
                if (exportStatus)
                {
                    OpenExportFile(filePath);
                }
            }
        }

        /// <summary>
        /// Exports multiple grids to the same file. Each grid exported will show on its own page. The type of file will be
        /// chosen based upon the extension provided in the file path chosen by user. The only types that are valid when more than one
        /// grid is provided are: Excel, PDF and HTML.
        /// </summary>
        /// <param name="grids">The grids.</param>
        /// <param name="defaultFileName">Default name of the file.</param>
        /// <param name="showWaitCursor">if set to <c>true</c> [show wait cursor].</param>
        public static void ExportGrids(BaseGridControl[] grids, string defaultFileName, bool showWaitCursor = false)
        {
            // Same flow as ExportGrid, but every grid goes into one file through the array
            // overload of Export.
            if (GetExportFilePath(defaultFileName, out string filePath))
            {
                bool exportStatus = false;

                if (showWaitCursor)
                {
                    using (new ApplicationWaitService())
                    {
                        exportStatus = Export(grids, filePath);
                    }
                }
                else
                {
                    exportStatus = Export(grids, filePath);
                }

                if (exportStatus)
                {
                    OpenExportFile(filePath);
                }
            }
        }

        /// <summary>
        /// Exports the select items.
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <param name="defaultFileName">Default name of the file.</param>
        /// <param name="selectItems">The select items.</param>
        /// <param name="showWaitCursor">if set to <c>true</c> [show wait cursor].</param>
        public static void ExportSelectItems(BaseGridControl grid, string defaultFileName, object selectItems, bool showWaitCursor = false)
        {
            if (GetExportFilePath(defaultFileName, out string filePath))
            {
                // The grid's items are swapped for the selection during the export and restored
                // afterwards. Export catches its own exceptions, so the restore runs; selectItems
                // must be an IEnumerable or null, otherwise the cast throws before the grid is
                // changed.
                var currentItemsSource = grid.ItemsSource;
                grid.ItemsSource = (System.Collections.IEnumerable)selectItems;

                bool exportStatus = false;

                if (showWaitCursor)
                {
                    using (new ApplicationWaitService())
                    {
                        exportStatus = Export(grid, filePath);
                    }
                }
                else
                {
                    exportStatus = Export(grid, filePath);
                }

                grid.ItemsSource = currentItemsSource;

                if (exportStatus)
                {
                    OpenExportFile(filePath);
                }
            }
        }

        /// <summary>
        /// Exports the grid to file.
        /// </summary>
        /// <param name="grid">The grid to be exported.</param>
        /// <param name="filePath">The export file path.</param>
        /// <returns>
        ///   <c>true</c> if the export is successful; otherwise, <c>false</c>.
        /// </returns>
        public static bool Export(BaseGridControl grid, string filePath)
        {
            // Only grids whose view is a TableView are exported; any other view returns false
            // without a message or log entry.
            if (grid.View is TableView)
            {
                try
                {
                    var tableView = grid.View as TableView;

                    grid.IsExporting = true;

                    // Verify the totals are correct if any exist
                    grid.UpdateTotalSummary();

                    using (var link = new PrintableControlLink(tableView))
                    {
                        // The match is exact and case-sensitive, so ".XLSX" fits no case. With no
                        // match nothing is written, true is still returned, and OpenExportFile
                        // then finds either no file or whatever file already sat at the path.
                        switch (Path.GetExtension(filePath))
                        {
                            case ".xlsx":
                                link.ExportToXlsx(filePath, _xlsxExportOptions);
                                _isWorkbook = true;
                                break;

                            case _defaultFileTypeExtension:
                                link.ExportToXls(filePath, _xlsExportOptions);
                                _isWorkbook = true;
                                break;

                            case ".pdf":
                                link.ExportToPdf(filePath);
                                _isWorkbook = false;
                                break;

                            case ".html":
                                link.ExportToHtml(filePath);
                                _isWorkbook = false;
                                break;

                            // CSV skips the print link and builds rows from the grid's items
                            // source in the grid's sort order.
                            case ".csv":
                                ExportToCsv(grid, filePath);
                                _isWorkbook = true;
                                break;
                        }
                    }

                    grid.IsExporting = false;

                    return true;
                }
                catch (Exception ex)
                {
                    // A locked file gets a user message; any other failure is only logged. Both
                    // return false.
                    if (IsFileOpen(filePath))
                    {
                        UserMessageService.ShowErrorMessage(string.Format(
                            ProjectResources.ExportFileIsOpen, filePath));
                        return false;
                    }

                    Logger.LogError("An exception occurred while trying to export the grid." +
                                "\r\nFilePath: " + filePath +
                                "\r\nException: " + ex.Message +
                                "\r\nStack Trace: " + ex.StackTrace);
                    return false;
                }
            }

            return false;
        }

        public static void ExportToCsv(BaseGridControl grid, string filePath)
        {
            // Rows come from ItemsSource rather than the view, and every item must be a
            // DomainEntity or the cast in GetOrderedItems throws.
            List<DomainEntity> orderedItems = GetOrderedItems(grid);

            // Visible columns in on-screen order as (caption, field name) pairs. With Id at
            // VisibleIndex 0, a hidden Notes column and Name at 1, the list is [(Id caption,
            // "Id"), (Name caption, "Name")].
            List<(string header, string fieldName)> columnHeaders = grid.Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex).Select(column => (column.HeaderCaption.ToString(), column.FieldName)).ToList();

            var exportItems = new List<ExportItem>();

            foreach (var item in orderedItems)
            {
                var exportItem = item.ToExportItem(columnHeaders);
                exportItems.Add(exportItem);
            }

            // The serializer turns the prepared items into comma-delimited text; its second output
            // is discarded.
            var exportToWrite = new ExportSerializer<DomainEntity>(new EntityExportFileTemplate { Delimiter = ',', ExportFileType = TransferExportFileTypeDto.CSV }, true)
                .Write(exportItems, out _, columnHeaders);

            // Overwrites any file at the path, using the platform's default text encoding.
            File.WriteAllText(filePath, exportToWrite, Encoding.Default);
        }

        private static List<DomainEntity> GetOrderedItems(BaseGridControl grid)
        {
            // SortInfo order gives the sort priority: the first entry is the primary key, and
            // later ones break ties.
            var sortedColumns = grid.SortInfo.Select(si => new { si.FieldName, si.SortOrder }).ToList();

            var orderedItems = (grid.ItemsSource as IEnumerable)?.Cast<DomainEntity>().ToList();

            // With no sort columns the items keep their items-source order; with no items source
            // the result is null.
            if (sortedColumns.Any() && orderedItems != null)
            {
                IOrderedEnumerable<DomainEntity> ordered = null;
                foreach (var sortingColumn in sortedColumns)
                {
                    var nestedColumnToSort = sortingColumn.FieldName.Split('.').LastOrDefault();

                    if (nestedColumnToSort == null)
                    {
                        continue;
                    }

                    if (ordered == null)
                    {
                        // The key lambdas run lazily at ToList below, and still see the right
                        // column because foreach gives each iteration its own sortingColumn. Keys
                        // are compared as objects with the default comparer, so values must be
                        // comparable, and null keys sort first. For example, [Customer.Name
                        // ascending, Date descending] becomes
                        // OrderBy(Customer.Name).ThenByDescending(Date).
                        ordered = sortingColumn.SortOrder == ListSortDirection.Ascending ? orderedItems.OrderBy(item => GetNestedColumn(item, sortingColumn.FieldName)) : orderedItems.OrderByDescending(item => GetNestedColumn(item, sortingColumn.FieldName));
                    }
                    else
                    {
                        ordered = sortingColumn.SortOrder == ListSortDirection.Ascending ? ordered.ThenBy(item => GetNestedColumn(item, sortingColumn.FieldName)) : ordered.ThenByDescending(item => GetNestedColumn(item, sortingColumn.FieldName));
                    }
                }

                if (ordered != null)
                {
                    orderedItems = ordered.ToList();
                }
            }

            return orderedItems;
        }

        /// <summary>
        /// Follows a dotted property path by reflection, one segment at a time: for
        /// "Customer.Address.City" it reads Customer, then Address on that value, then City. A null
        /// start, an empty path, a null along the way or a segment with no matching public property
        /// all yield null rather than an exception.
        /// </summary>
        public static object GetNestedColumn(object obj, string propertyName)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            foreach (var prop in propertyName.Split('.').ToList())
            {
                if (obj == null)
                {
                    return null;
                }

                var type = obj.GetType();
                var info = type.GetProperty(prop);

                if (info == null)
                {
                    return null;
                }

                try
                {
                    obj = info.GetValue(obj, null);
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
            return obj;
        }

        /// <summary>
        /// Exports multiple grid to the same file.
        /// </summary>
        /// <param name="grids">The grids.</param>
        /// <param name="filePath">The export file path.</param>
        public static bool Export(BaseGridControl[] grids, string filePath)
        {
            try
            {
                // Each grid's TableView gets its own link; the composite concatenates them in
                // array order.
                var links = grids.Select(grid => new PrintableControlLink(grid.TableView)).ToList();

                using (var compositeLink = new CompositeLink(links))
                {
                    var extension = Path.GetExtension(filePath);

                    // Outside PDF, a page break after every link puts each grid on its own page,
                    // and the oversized custom paper keeps a grid from being split over several
                    // pages. With SingleFilePageByPage, the Excel outputs place each page on its
                    // own sheet.
                    if (extension != ".pdf")
                    {
                        compositeLink.CustomPaperSize =
                            new System.Drawing.Size(214748364, 214748364);

                        compositeLink.PaperKind =
                            PaperKind.Custom;

                        links.ForEach(link => compositeLink.PageBreaks.Add(new PageBreakInfo(link)
                        {
                            PageBreakAfter = true
                        }));
                    }

                    // Value mode is used here, unlike the Text mode used for single grids. Csv and
                    // any other extension match no case, so nothing is written and true is still
                    // returned.
                    switch (extension)
                    {
                        case ".xlsx":
                            compositeLink.ExportToXlsx(filePath, new XlsxExportOptions(TextExportMode.Value)
                            {
                                ExportMode = XlsxExportMode.SingleFilePageByPage
                            });
                            _isWorkbook = true;
                            break;

                        case _defaultFileTypeExtension:
                            compositeLink.ExportToXls(filePath, new XlsExportOptions(TextExportMode.Value)
                            {
                                ExportMode = XlsExportMode.SingleFilePageByPage
                            });
                            _isWorkbook = true;
                            break;

                        case ".pdf":
                            compositeLink.ExportToPdf(filePath);
                            _isWorkbook = false;
                            break;

                        case ".html":
                            compositeLink.ExportToHtml(filePath);
                            _isWorkbook = false;
                            break;
                    }
                }

                // Each per-grid link is disposed after the composite has finished with them.
                links.ForEach(link => link.Dispose());

                return true;
            }
            catch (Exception ex)
            {
                // A locked file is reported to the user and any other failure is only logged;
                // either way the result is false.
                if (IsFileOpen(filePath))
                {
                    UserMessageService.ShowErrorMessage(string.Format(
                        ProjectResources.ExportFileIsOpen, filePath));
                }
                else
                {
                    Logger.LogError("An exception occurred while trying to export multiple grids." +
                                    "\r\nFilePath: " + filePath +
                                    "\r\nException:" + ex.Message +
                                    "\r\nStack Trace:" + ex.StackTrace);
                }

                return false;
            }
        }

        /// <summary>
        /// Determines whether the file specified by the file path is open.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>true, if the file at the file path is open; otherwise, false.</returns>
        public static bool IsFileOpen(string filePath)
        {
            // A file that does not exist counts as not open. Otherwise the file is opened for
            // writing, which leaves its contents untouched, and any failure, including a read-only
            // attribute or missing permission, is read as open.
            if (File.Exists(filePath))
            {
                try
                {
                    using (var stream = File.OpenWrite(filePath))
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                }
                catch
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens a save file dialog, using the filePath parameter as the default export name, and returns true/false
        /// depending on whether or not the requested file is able to be used to save information into (e.g. file exists,
        /// but is currently open by another process and can not be used).
        /// </summary>
        /// <param name="defaultFileName">The default name used to suggest the file name.</param>
        /// <param name="filePath">The file path the user selected for export (if provided and usable).</param>
        /// <returns>
        ///   <c>true</c> if this file path can be used to save to, otherwise <c>false</c>.
        /// </returns>
        public static bool GetExportFilePath(string defaultFileName, out string filePath)
        {
            // Null on every false return, so callers must test the result before using the path.
            filePath = null;

            // Remove any invalid file chars from the default file name
            defaultFileName = _invalidFileChars.Aggregate(
                defaultFileName, (current, s) => current.Replace(s, string.Empty));

            var save = new SaveFileDialog
            {
                FileName = defaultFileName,
                DefaultExt = _defaultFileTypeExtension,
                Filter = _fileTypeFilter
            };

            // ShowDialog returns a nullable bool; only an explicit true counts as confirmed.
            if (save.ShowDialog() == true)
            {
                // Checking the lock here lets the user learn of it before any export work starts.
                if (IsFileOpen(save.FileName))
                {
                    UserMessageService.ShowErrorMessage(string.Format(
                        ProjectResources.ExportFileIsOpen, save.FileName));
                    return false;
                }

                filePath = save.FileName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the export file (using the default file handler, e.g. Excel, Word or Acrobat Reader).
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public static void OpenExportFile(string filePath)
        {
            // A missing file is logged and reported, and the open prompt is never shown.
            if (!File.Exists(filePath))
            {
                Logger.LogError("Export completed, but the export file did not exist upon" +
                           "completion. File path = " + filePath);
                UserMessageService.ShowErrorMessage(ProjectResources.ExportCompleteFileError);
                return;
            }

            // Workbook formats are reloaded with the Spreadsheet API so certain text columns can
            // be turned back into numbers, then saved over the same path.
            if (_isWorkbook)
            {
                Workbook workbook = new Workbook();
                workbook.LoadDocument(filePath);

                // Only the first worksheet is scanned, and row 0 of its used range is taken as the
                // header row.
                var firstCell = workbook.Worksheets.First().GetUsedRange();
                for (int i = 0; i < firstCell.ColumnCount; i++)
                {
                    Cell cell = firstCell[0, i];
                    // Distance columns: the header must equal one of these texts, ignoring case.
                    // Each data cell is lowercased, its "kilometers" or "miles" removed and the
                    // rest converted with the current culture, so "12.5 Kilometers" becomes "12.5
                    // " and then 12.5. Cells with neither unit stay as they are.
                    if (cell.Value.IsEmpty == false && (cell.Value.ToString().ToLower() == "total distance" || cell.Value.ToString().ToLower() == "distance to" || cell.Value.ToString().ToLower() == "total distance difference"))
                    {
                        for (int j = 1; j < firstCell.RowCount; j++)
                        {
                            Cell curCell = firstCell[j, i];
                            if (curCell.Value != null)
                            {
                                string curDistance = curCell.Value.ToString().ToLower();
                                if (curDistance.Contains("kilometers") || curDistance.Contains("miles"))
                                {
                                    curDistance = curDistance.Replace("kilometers", "");
                                    curDistance = curDistance.Replace("miles", "");
                                    decimal newDistance = Convert.ToDecimal(curDistance);
                                    curCell.SetValue(newDistance);
                                }
                            }
                        }
                    }
                    // Count and money columns: exact match for "number of orders", "engine hours"
                    // and "net revenue", substring match for "total delivery", "total pickup" and
                    // "remaining", all ignoring case. Only cells whose text parses as a whole
                    // number are converted, so "42" becomes 42 with format "0" while "12.50" stays
                    // text. Cells that already hold numbers have no text value and are skipped.
                    if (cell.Value.IsEmpty == false && (cell.Value.ToString().ToLower() == "number of orders" || cell.Value.ToString().ToLower().Contains("total delivery") || cell.Value.ToString().ToLower().Contains("total pickup") || cell.Value.ToString().ToLower().Contains("remaining") || cell.Value.ToString().ToLower() == "engine hours" || cell.Value.ToString().ToLower() == "net revenue"))
                    {
                        for (int j = 1; j < firstCell.RowCount; j++)
                        {
                            Cell curCell = firstCell[j, i];
                            if (curCell.Value != null && int.TryParse(curCell.Value.TextValue, out int newValue))
                            {
                                curCell.SetValue(newValue);
                                curCell.NumberFormat = "0";
                            }
                        }
                    }

                }

                // Overwrites the exported file with the edited workbook.
                workbook.SaveDocument(filePath);
            }

            // The question is asked for every existing file, workbook or not.
            if (UserMessageService.AskQuestion(
                    ProjectResources.ExportComplete_OpenExportedFile,
                    ProjectResources.ExportComplete) == MessageBoxResult.Yes)
            {
                try
                {
                    // UseShellExecute lets the operating system open the file with whatever
                    // application is associated with its extension.
                    var startInfo = new ProcessStartInfo(filePath)
                    {
                        UseShellExecute = true,
                        WindowStyle = ProcessWindowStyle.Normal,
                    };

                    Process.Start(startInfo);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    Logger.LogWarning(ex.Message + "\r\n" + ex.StackTrace);
                    UserMessageService.ShowErrorMessage(ProjectResources.FileCannotBeOpenedMessage);
                }
            }
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Resolved from the service locator on first access and cached in the static field.
        /// ServiceLocator.Current must be set up before any export runs, and the lazy assignment is
        /// not synchronized across threads.
        /// </summary>
        private static IUserMessageService UserMessageService =>
            _userMessageService ?? (_userMessageService = ServiceLocator.Current.GetInstance<IUserMessageService>());

        private static ICustomLogger Logger =>
            _logger ?? (_logger = ServiceLocator.Current.GetInstance<ICustomLogger>());
        #endregion
    }
}
