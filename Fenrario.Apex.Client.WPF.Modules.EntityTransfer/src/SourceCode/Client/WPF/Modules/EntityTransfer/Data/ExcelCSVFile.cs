/*
 * Loads up to 100 rows of every sheet of a CSV, delimited or Excel file into ExcelSheet objects,
 * and treats every value as text. Each ExcelSheet keeps a DataTable and a list of ExcelCSVColumn
 * entries in step, one entry per table column. The list's headers come from row 1. Create runs
 * once, from the constructor. It opens the file or starts a blank workbook, may write template
 * labels into row 1, copies the cells out, and then trims trailing empty columns through Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using FlexCel.XlsAdapter;
using FlexCel.Core;
using XlsFile = FlexCel.XlsAdapter.XlsFile;
namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data
{
    internal class ExcelCSVFile
    {
        /// <summary>
        /// These caps bound the preview: at most 100 rows are copied per sheet, and the text import
        /// declares formats for 255 columns.
        /// </summary>
        private static readonly Int32 _maxRowCount = 100;
        private static readonly Int32 _maxColCount = 255;

        public ExcelCSVFile(EntityTransferFileParameters fileParameters)
        {
            Sheets = new List<ExcelSheet>();
            FileType = fileParameters.FileType;
            Create(fileParameters);
        }

        public List<ExcelSheet> Sheets { get; set; }
        public TransferFileType FileType { get; set; }

        private void Create(EntityTransferFileParameters fileParameters)
        {
            // The local is true when the template's IsImportTemplate is false. It then selects
            // startCol 2, allows a blank workbook for a missing file, and makes each sheet receive
            // the template labels in row 1.
            var isImportTemplate = !fileParameters.CurrentTemplate.IsImportTemplate;
            var startCol = isImportTemplate ? 2 : 1;
            try
            {
                var xls = new XlsFile(false);
                var fullFilepath = fileParameters.FilePath + @"\" + fileParameters.FileName;
                // If the file is missing and the local flag is true, a new one-sheet workbook
                // stands in for it. Every other case goes to the Open calls below.
                if (!new FileInfo(fullFilepath).Exists && isImportTemplate)
                {
                    xls.NewFile(1);
                }
                else
                {
                    // Every column is marked ColumnImportType.Text so that text imports keep cell
                    // contents as strings and do not convert them to numbers or dates.
                    var import = new ColumnImportType[_maxColCount];
                    for (var i = 0; i < _maxColCount; i++)
                        import[i] = ColumnImportType.Text;

                    if (FileType == TransferFileType.CSV)
                        xls.Open(fullFilepath, TFileFormats.Text, ',', startCol, 1, import);
                    else if (FileType == TransferFileType.Delimited)
                        xls.Open(fullFilepath, TFileFormats.Text, fileParameters.Delimiter, startCol, 1, import);
                    else if (FileType == TransferFileType.Excel)
                        xls.Open(fullFilepath); 
                }
                for (var sheetNumber = 1; sheetNumber <= xls.SheetCount; sheetNumber++)
                {
                    var sheet = new ExcelSheet();
                    sheet.Name = xls.GetSheetName(sheetNumber);
                    // The sheet is made active first because the later FlexCel calls (ColCount,
                    // RowCount, GetStringFromCell, SetCellValue) read from or write to the active
                    // sheet.
                    xls.ActiveSheet = sheetNumber;

                    if (isImportTemplate)
                        PopulateXlsFileWithMappedProperties(xls, fileParameters.CurrentTemplate.AssignedPropertyTransferTemplateViewModels);
                    // Table names follow the sheet's position, so the second sheet's table is
                    // "sheet2".
                    sheet.Data.TableName = string.Concat("sheet", sheetNumber);

                    // BeginLoadData pauses the DataTable's notifications and constraint checks
                    // while rows are added. The finally block ends that mode even if reading a
                    // cell throws.
                    sheet.Data.BeginLoadData();
                    try
                    {
                        var colCount = xls.ColCount;
                        for (var colNumber = 1; colNumber <= colCount; colNumber++)
                        {
                            // Column names are spreadsheet letters: 1 gives "A", 26 gives "Z" and
                            // 27 gives "AA". Index is the zero-based position, and the header
                            // starts out empty.
                            var column = TCellAddress.EncodeColumn(colNumber);
                            sheet.AddColumn(column, colNumber - 1, string.Empty, typeof(string));
                        }
                        var rowValues = new string[colCount];
                        var rowCount = xls.RowCount > _maxRowCount ? _maxRowCount : xls.RowCount;
                        for (var row = 1; row <= rowCount; row++)
                        {
                            // The buffer is reused for every row, so it is cleared first. Cells a
                            // row does not have then stay null and do not carry values over from
                            // the row before.
                            Array.Clear(rowValues, 0, rowValues.Length);
                            var colCountInRow = xls.ColCountInRow(row);
                            // ColCountInRow counts only the cells the row actually contains.
                            // ColFromIndex maps each of those to its real column number, so a row
                            // holding only A and D fills just rowValues[0] and rowValues[3].
                            for (var colIndex = colCountInRow; colIndex > 0; colIndex--)
                            {
                                var col = xls.ColFromIndex(row, colIndex);
                                rowValues[col - 1] = xls.GetStringFromCell(row, col).Value;
                                // Values in row 1 also become the column headers; a null value
                                // becomes an empty header.
                                if (row == 1 && sheet.Columns.Count >= col)
                                    sheet.Columns[col - 1].Header = rowValues[col - 1] ?? string.Empty;
                            }
                            sheet.AddRow(rowValues);
                        }
                    }
                    finally
                    {
                        sheet.Data.EndLoadData();
                    }
                    Cleanup(ref sheet);
                    Sheets.Add(sheet);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes each property's Label into row 1 at column Sequence + 1, so Sequence 0 lands in
        /// column A. An empty list leaves the sheet unchanged.
        /// </summary>
        private void PopulateXlsFileWithMappedProperties(XlsFile xls, List<PropertyTransferTemplateViewModel> list)
        {
            if (!list.Any())
                return;

            foreach (var t in list)
            {
                xls.SetCellValue(1, t.Sequence + 1, t.Label);
            }
        }

        /// <summary>
        /// Removes columns from the right end only while every row in them is null, and stops at
        /// the first column that holds a value. With columns A–D where C and D are empty, D and C
        /// go and A, B stay, as does an empty column between filled ones. Because only trailing
        /// columns go, each remaining column's Index still equals its position. A sheet with no
        /// rows loses all of its columns.
        /// </summary>
        private void Cleanup(ref ExcelSheet sheet)
        {
            for (var i = sheet.Data.Columns.Count - 1; i >= 0; i--)
            {
                var dc = sheet.Data.Columns[i];
                if (!sheet.Data.AsEnumerable().All(dr => dr.IsNull(dc)))
                    break;
                sheet.RemoveColumn(dc.Ordinal);
            }
        }
    }
    /// <summary>
    /// Holds one sheet's preview: the Data table and the Columns list must stay index-aligned.
    /// AddColumn and RemoveColumn always change both lists together.
    /// </summary>
    public class ExcelSheet
    {
        private DataTable _data;
        private List<ExcelCSVColumn> _columns;

        public ExcelSheet()
        {
            _columns = new List<ExcelCSVColumn>();
            _data = new DataTable();
        }

        public void AddColumn(string name, int index, string header, Type type)
        {
            Columns.Add(new ExcelCSVColumn
            {
                Name = name,
                Index = index,
                Header = header
            });
            Data.Columns.Add(name, type);
        }

        public void RemoveColumn(int index)
        {
            Data.Columns.RemoveAt(index);
            Columns.RemoveAt(index);
        }

        public void AddRow(string[] row)
        {
            Data.Rows.Add(row);
        }

        public void Clear()
        {
            _data.Clear();
            _columns.Clear();
        }

        public string Name { get; set; }
        public DataTable Data
        {
            get { return _data; }
        }

        public List<ExcelCSVColumn> Columns
        {
            get { return _columns; }
        }
    }
    public class ExcelCSVColumn
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Header { get; set; }
    }
}
