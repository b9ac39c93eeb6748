/*
 * Code-behind that fills a text block and its tooltip from the data context, once on Loaded and
 * again on every DataContext change after loading. The context may be a RendererData whose Value
 * holds the text data, or the text data object itself; any other context falls back to a newly
 * constructed default object.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
  using System.Windows;

  using Models;

  
    public partial class TextBlockWithToolTipRenderer
    {
        #region Public Methods

        public TextBlockWithToolTipRenderer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void TextBlockWithToolTipRenderer_Loaded(object sender, RoutedEventArgs e)
        {
            this.FillTextBlock();
        }

        private void TextBlockWithToolTipRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Changes made before loading are skipped because the Loaded handler fills the block
            // anyway.
            if (this.IsLoaded)
            {
                this.FillTextBlock();
            }
        }

        private void FillTextBlock()
        {
            TextBlockWithToolTipRendererData textBlockRendererData = new TextBlockWithToolTipRendererData();
            if (this.DataContext is RendererData)
            {
                textBlockRendererData = (TextBlockWithToolTipRendererData)(this.DataContext as RendererData)?.Value;
            }
            else if (this.DataContext is TextBlockWithToolTipRendererData)
            {
                textBlockRendererData = (this.DataContext as TextBlockWithToolTipRendererData);
            }
            this.textBlock.Text = textBlockRendererData.Text;
            // Overflowing text ends in an ellipsis, and the tooltip comes from the separate
            // Tooltip value.
            this.textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            this.textBlock.ToolTip = textBlockRendererData.Tooltip;
        }

        #endregion
    }
}
