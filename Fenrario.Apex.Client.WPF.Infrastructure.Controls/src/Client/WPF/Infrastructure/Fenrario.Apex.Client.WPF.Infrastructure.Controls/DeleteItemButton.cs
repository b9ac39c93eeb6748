/*
 * Preset ImageButton for deleting an item: the constructor turns the shared delete bitmap into a
 * WPF image source and sets the resource caption and tooltip.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class DeleteItemButton : ImageButton
    {
        public DeleteItemButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.DeleteItemImage);
            Caption = StandardImageButtons.DeleteItemButtonCaption;
            ToolTip = StandardImageButtons.DeleteItemButtonToolTip;
        }
    }
}
