/*
 * Preset ImageButton for editing an item; its constructor converts the edit bitmap to a WPF image
 * source and applies the resource caption and tooltip.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class EditItemButton : ImageButton
    {
        public EditItemButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.EditItemImage);
            Caption = StandardImageButtons.EditItemButtonCaption;
            ToolTip = StandardImageButtons.EditItemButtonToolTip;
        }
    }
}
