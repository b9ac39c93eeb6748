// Stand-in for FlexCel.XlsAdapter.XlsFile of TMS FlexCel: a workbook in memory that is made new or read from a
// delimited text file, its sheets and cells read and set by 1-based row and column. Reading a binary or XML workbook
// is the spreadsheet engine itself and is not rebuilt: Open refuses such a file. Written from the client's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    public class XlsFile
    {
        private readonly List<Sheet> _sheets = new List<Sheet>();
        private int _activeSheet;

        /// <param name="createEmptyFile">Whether the workbook starts with one empty sheet.</param>
        public XlsFile(bool createEmptyFile)
        {
            if (createEmptyFile)
                NewFile(1);
        }

        /// <summary>The number of sheets.</summary>
        public int SheetCount
        {
            get { return _sheets.Count; }
        }

        /// <summary>The sheet that the cell calls read and write, 1 based.</summary>
        public int ActiveSheet
        {
            get { return _activeSheet; }
            set
            {
                if (value < 1 || value > _sheets.Count)
                    throw new ArgumentOutOfRangeException("value");
                _activeSheet = value;
            }
        }

        /// <summary>The last column used on the active sheet.</summary>
        public int ColCount
        {
            get { return Current.Rows.Values.Select(r => r.Count == 0 ? 0 : r.Keys.Max()).DefaultIfEmpty(0).Max(); }
        }

        /// <summary>The last row used on the active sheet.</summary>
        public int RowCount
        {
            get { return Current.Rows.Count == 0 ? 0 : Current.Rows.Keys.Max(); }
        }

        private Sheet Current
        {
            get
            {
                if (_activeSheet == 0)
                    throw new InvalidOperationException("The workbook holds no sheet.");
                return _sheets[_activeSheet - 1];
            }
        }

        /// <summary>Empties the workbook and gives it the number of empty sheets asked for.</summary>
        public void NewFile(int sheetCount)
        {
            _sheets.Clear();
            for (var i = 1; i <= sheetCount; i++)
                _sheets.Add(new Sheet("Sheet" + i));
            _activeSheet = sheetCount > 0 ? 1 : 0;
        }

        /// <summary>Opens a workbook file. Only delimited text is read here; a binary or XML workbook is refused.</summary>
        public void Open(string fileName)
        {
            var extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".csv")
            {
                Open(fileName, TFileFormats.Text, ',', 1, 1, null);
                return;
            }
            if (extension == ".txt")
            {
                Open(fileName, TFileFormats.Text, '\t', 1, 1, null);
                return;
            }
            throw new NotSupportedException(string.Format("The workbook '{0}' cannot be read: the spreadsheet engine is not part of this build.", fileName));
        }

        /// <summary>
        /// Reads a delimited text file into one sheet named after the file; its first line goes to row firstRow and its
        /// first field to column firstCol. A field may be quoted ("a, b"), a doubled quote standing for one.
        /// </summary>
        public void Open(string fileName, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, ColumnImportType[] columnFormats)
        {
            if (fileFormat != TFileFormats.Text)
            {
                Open(fileName);
                return;
            }

            var sheet = new Sheet(Path.GetFileNameWithoutExtension(fileName));
            var row = firstRow;
            foreach (var line in File.ReadAllLines(fileName, Encoding.Default))
            {
                var fields = SplitLine(line, delimiter);
                var col = firstCol;
                for (var i = 0; i < fields.Count; i++)
                {
                    if (columnFormats != null && i < columnFormats.Length && columnFormats[i] == ColumnImportType.Skip)
                        continue;
                    sheet.Set(row, col++, fields[i]);
                }
                row++;
            }

            _sheets.Clear();
            _sheets.Add(sheet);
            _activeSheet = 1;
        }

        public string GetSheetName(int sheetIndex)
        {
            return _sheets[sheetIndex - 1].Name;
        }

        /// <summary>The number of cells that hold a value in a row.</summary>
        public int ColCountInRow(int row)
        {
            Dictionary<int, object> cells;
            return Current.Rows.TryGetValue(row, out cells) ? cells.Count : 0;
        }

        /// <summary>The column of the index-th cell (1 based) that holds a value in a row.</summary>
        public int ColFromIndex(int row, int colIndex)
        {
            Dictionary<int, object> cells;
            if (!Current.Rows.TryGetValue(row, out cells) || colIndex < 1 || colIndex > cells.Count)
                return 0;
            return cells.Keys.OrderBy(c => c).ElementAt(colIndex - 1);
        }

        /// <summary>The text of a cell; its Value is null where the cell is empty.</summary>
        public TRichString GetStringFromCell(int row, int col)
        {
            var value = Current.Get(row, col);
            return new TRichString(value == null ? null : Convert.ToString(value));
        }

        public void SetCellValue(int row, int col, object value)
        {
            Current.Set(row, col, value);
        }

        private static List<string> SplitLine(string line, char delimiter)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < line.Length; i++)
            {
                var c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == '"' && field.Length == 0)
                    quoted = true;
                else if (c == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }

        private class Sheet
        {
            public Sheet(string name)
            {
                Name = name;
                Rows = new SortedDictionary<int, Dictionary<int, object>>();
            }

            public string Name { get; private set; }

            public SortedDictionary<int, Dictionary<int, object>> Rows { get; private set; }

            public object Get(int row, int col)
            {
                Dictionary<int, object> cells;
                object value;
                return Rows.TryGetValue(row, out cells) && cells.TryGetValue(col, out value) ? value : null;
            }

            public void Set(int row, int col, object value)
            {
                Dictionary<int, object> cells;
                if (!Rows.TryGetValue(row, out cells))
                    Rows[row] = cells = new Dictionary<int, object>();
                if (value == null || (value is string && ((string)value).Length == 0))
                    cells.Remove(col);
                else
                    cells[col] = value;
            }
        }
    }
}
