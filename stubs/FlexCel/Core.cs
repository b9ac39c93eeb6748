// Stand-in for FlexCel.Core of TMS FlexCel: the file formats, column import types, cell addresses and cell strings
// that the entity transfer's file preview (ExcelCSVFile of 019) names. Written from the client's calls.
using System;
using System.Text;

namespace FlexCel.Core
{
    /// <summary>The formats a workbook is opened from.</summary>
    public enum TFileFormats
    {
        /// <summary>Delimited text, one row a line.</summary>
        Text,

        /// <summary>A binary or XML workbook.</summary>
        Xls
    }

    /// <summary>How the cells of an imported text column are read.</summary>
    public enum ColumnImportType
    {
        /// <summary>The value is kept as its text.</summary>
        Text,

        /// <summary>The column is left out.</summary>
        Skip
    }

    /// <summary>The text of a cell.</summary>
    public class TRichString
    {
        public TRichString(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>Cell addresses in A1 notation.</summary>
    public static class TCellAddress
    {
        /// <summary>The letters of a column, 1 based: 1 is A, 26 is Z, 27 is AA.</summary>
        public static string EncodeColumn(int column)
        {
            if (column < 1)
                throw new ArgumentOutOfRangeException("column");

            var letters = new StringBuilder();
            while (column > 0)
            {
                column--;
                letters.Insert(0, (char)('A' + column % 26));
                column /= 26;
            }
            return letters.ToString();
        }
    }
}
