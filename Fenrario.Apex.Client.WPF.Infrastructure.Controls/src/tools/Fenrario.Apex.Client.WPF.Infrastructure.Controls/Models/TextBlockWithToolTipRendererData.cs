/*
 * Pairs a display text with its tooltip text for a renderer.
 */
#region


#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models
{
    public class TextBlockWithToolTipRendererData
    {
        public string Text { get; set; }
        public string Tooltip { get; set; }
    }
}
