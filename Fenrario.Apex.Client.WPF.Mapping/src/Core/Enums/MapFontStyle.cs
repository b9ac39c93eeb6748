using System;

namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// The styles a map label's font is drawn with; they combine.
    /// </summary>
    [Flags]
    public enum MapFontStyle
    {
        /// <summary>
        /// Each member is its own bit; Regular is 1, not 0, so Regular | Bold is 3.
        /// </summary>
        Regular = 1,
        Bold = 2,
        Italic = 4,
        Underline = 8,
        Strikethrough = 16
    }
}
