/*
 * Preset ImageButton for cancelling an item: its constructor converts the shared delete bitmap
 * into a WPF image source and sets the resource caption and tooltip.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class CancelItemButton : ImageButton
    {
        public CancelItemButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.DeleteItemImage);
            Caption = StandardImageButtons.CancelItemButtonCaption;
            ToolTip = StandardImageButtons.CancelItemButtonTooltip;
        }
    }
}
