/*
 * Reads the first 100 lines of a text file for a fixed-width preview and measures each one. Each
 * Line trims trailing whitespace and turns tabs into spaces. Its LineDetail then lays the text out
 * with a WPF FormattedText in the font, size, flow direction and brush from the parameters, and
 * derives an average width per character.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data
{
    public class FixedWidthFile
    {
        private static readonly int _maxRowCount = 100;
        public FixedWidthFile(EntityTransferFileParameters fileParameters)
        {
            using (var sr = File.OpenText(fileParameters.FilePath + @"\" + fileParameters.FileName))
            {
                var rowCount = 0;
                Lines = new List<Line>();
                // Reading stops after 100 lines or when Peek no longer returns a positive
                // character code, which includes end of file (-1).
                while (sr.Peek() > 0 && rowCount < _maxRowCount)
                {
                    Lines.Add(new Line(sr.ReadLine(), fileParameters));
                    ++rowCount;
                }
            }
            // Blank lines are dropped only after the 100-line cap is applied, so fewer than 100
            // lines can remain even when the file is longer.
            Lines.RemoveAll(line => string.IsNullOrEmpty(line.Text));
        }

        public List<Line> Lines { get; set; }
    }

    public class Line
    {
        /// <summary>
        /// This must stay declared above _emptyLine. Static initializers run in textual order, and
        /// the Line constructor used to build _emptyLine reads this field.
        /// </summary>
        private static readonly string _tabCharacter  = "\t";

        /// <summary>
        /// This is a empty line
        /// </summary>
        /// <value>The empty.</value>
        public static Line Empty
        {
            get { return _emptyLine; }
        }
        /// <summary>
        /// The shared empty line uses default parameters with FontSize 1. Its LineDetail therefore
        /// has Length 0 and WidthPerCharacter 0.
        /// </summary>
        private static readonly Line _emptyLine = new Line(string.Empty, new EntityTransferFileParameters{FontSize = 1});

        /// <summary>
        /// Initializes a new instance of the Line class.
        /// </summary>
        public Line(string text, EntityTransferFileParameters formatParameters)
        {                  
            // With null text, Text and LineDetail both stay null.
            if (text!=null)
            {
                // Each tab becomes exactly one space and is not expanded to a tab stop, so "ab\tc"
                // becomes "ab c". Trailing tabs are already gone because of TrimEnd.
                Text = text.TrimEnd().Replace(_tabCharacter, " ");
                LineDetail = new LineDetail(Text, formatParameters);
            }
        }
        public string Text { get; private set; }
        public LineDetail LineDetail
        {
            get;
            private set;
        }
    }

    public class LineDetail
    {
        private System.Windows.Media.FontFamily _courierFontFamily = new System.Windows.Media.FontFamily("Courier New");

        /// <summary>
        /// Measures the text once at construction. The font comes from
        /// FormatParameters.Font.Source, so a name such as "Courier New" becomes the Typeface.
        /// </summary>
        public LineDetail(string text, EntityTransferFileParameters fomatParameters)
        {
            FormatParameters = fomatParameters;

            //Formatted text to get the text dimensions
            FormattedText = new System.Windows.Media.FormattedText(text,
                                                                   CultureInfo.CurrentUICulture,
                                                                   FormatParameters.FlowDirection,
                                                                   new System.Windows.Media.Typeface(FormatParameters.Font.Source),
                                                                   FormatParameters.FontSize,
                                                                   FormatParameters.Brush);
            Length = text.Length;
            Width = FormattedText.Width;
            Height = FormattedText.Height;
            // This is an average over the whole line; a monospaced font makes it equal to each
            // character's width. For example, Width 70 over Length 10 gives 7. An empty line
            // yields 0, which avoids dividing by zero.
            WidthPerCharacter = (Length > 0 ? Width / Length : 0);
        }
        public System.Windows.Media.FormattedText FormattedText { set; get; }

        public int Length { get; private set; }
        public double Width { get; private set; }

        /// <summary>
        /// This represents the offset of the first character to be displayed.
        /// First character, is displayed right after center.
        /// </summary>
        public double StartOffset
        {
            get
            {
                // This is one and a half character widths; with WidthPerCharacter 7 it gives 10.5.
                return WidthPerCharacter + (WidthPerCharacter / 2);
            }
        }
        public double Height { get; private set; }
        public double WidthPerCharacter { get; private set; }

        public EntityTransferFileParameters FormatParameters { get; private set; }

    }
}
