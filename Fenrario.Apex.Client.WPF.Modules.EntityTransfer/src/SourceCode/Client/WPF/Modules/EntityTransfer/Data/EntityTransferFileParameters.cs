/*
 * Holds what the file readers need to open and preview one transfer file: its folder, name, type
 * and delimiter, the font settings used to measure text, and the current template. The constructor
 * sets a Courier New font and a flow direction that follows the current culture. FontSize, Brush
 * and Delimiter keep their type defaults (0, null and '\0') until the caller sets them.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data
{
    public class EntityTransferFileParameters
    {
        public EntityTransferFileParameters()
        {
            Font = new FontFamily("Courier New"); //Sets to Courier New
            FlowDirection = (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft) ?
                               FlowDirection.RightToLeft :
                               FlowDirection.LeftToRight;
        }
        
        /// <summary>
        /// Both readers build the full path as FilePath + "\" + FileName, so FilePath should not
        /// end with a separator.
        /// </summary>
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public TransferFileType FileType { get; set; }
        public char Delimiter { get; set; }
        public double FontSize { get; set; }
        public FontFamily Font { get; set; }
        public Brush Brush { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public EntityTransferTemplateViewModel CurrentTemplate { get; set; }
    }
}
