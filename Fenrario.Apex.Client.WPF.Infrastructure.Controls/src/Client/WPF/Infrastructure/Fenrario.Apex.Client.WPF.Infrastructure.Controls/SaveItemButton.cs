/*
 * Preset ImageButton for saving one item; its constructor converts the save bitmap to a WPF image
 * source and applies the resource caption and tooltip.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class SaveItemButton : ImageButton
    {
        public SaveItemButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.SaveItemImage);
            Caption = StandardImageButtons.SaveItemButtonCaption;
            ToolTip = StandardImageButtons.SaveItemButtonToolTip;
        }
    }
}
