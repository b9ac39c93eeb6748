/*
 * Preset ImageButton for closing an item, with its image, caption and tooltip taken from shared
 * resources.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class CloseItemButton : ImageButton
    {
        public CloseItemButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.CloseItemImage);
            Caption = StandardImageButtons.CloseItemButtonCaption;
            ToolTip = StandardImageButtons.CloseItemButtonToolTip;
            // Makes the Escape key activate this button within its window.
            IsCancel = true;
        }
    }
}
