/*
 * Preset ImageButton for saving every item; the constructor converts the save bitmap to a WPF
 * image source and sets the resource caption and tooltip.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class SaveAllItemsButton : ImageButton
    {
        public SaveAllItemsButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(StandardImageButtons.SaveItemImage);
            Caption = StandardImageButtons.SaveAllItemsButtonCaption;
            ToolTip = StandardImageButtons.SaveAllItemsButtonToolTip;
        }
    }
}
