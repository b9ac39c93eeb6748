using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Printing;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Assigns the customized command provider to document previews.
    /// </summary>
    public partial class DXDocumentPreviewResource : ResourceDictionary
    {
        #region Methods

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // OriginalSource is used instead of sender, so only Loaded events raised by a
            // DocumentPreviewControl itself are handled.
            DocumentPreviewControl documentPreview = e.OriginalSource as DocumentPreviewControl;

            if (documentPreview != null)
            {
                // The provider is looked up by key in this dictionary. If the key is missing or
                // holds another type, the preview keeps its own provider.
                var commandProvider = this["documentPreviewBarManagerCustomizationTemplate"] as CommandProvider;

                if (commandProvider != null)
                {
                    documentPreview.CommandProvider = commandProvider;
                }
            }
        }

        /// <summary>
        /// Called when [unloaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            DocumentPreviewControl documentPreview = e.OriginalSource as DocumentPreviewControl;
            if (documentPreview != null)
            {
                // Detaching on unload releases the shared provider from this preview. The next
                // Loaded assigns it again.
                documentPreview.CommandProvider = null;
            }
        }

        #endregion Methods
    }
}
