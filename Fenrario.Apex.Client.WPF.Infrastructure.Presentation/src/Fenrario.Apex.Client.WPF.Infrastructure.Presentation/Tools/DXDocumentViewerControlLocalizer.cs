/*
 * Replaces the DevExpress document viewer's text for its find panel and settings message caption
 * with strings from the application's own DevExpressResources. It does this by overriding the ResX
 * localizer's lookup for each string identifier, and every other identifier falls through to the
 * base localizer.
 */
using DevExpress.Xpf.DocumentViewer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    /// <summary>
    /// Localizer for <see cref="DocumentViewerControl"/>.
    /// </summary>
    public class DXDocumentViewerControlLocalizer : DocumentViewerControlResXLocalizer
    {
        #region Methods

        /// <summary>
        /// Gets localized <see cref="DocumentViewerStringId"/>.
        /// </summary>
        /// <param name="id">Identifier of string.</param>
        /// <returns></returns>
        public override string GetLocalizedString( DocumentViewerStringId id )
        {
            // Each listed identifier maps to a DevExpressResources entry with the same name, so
            // overriding another string means adding both a case here and that resource.
            switch ( id )
            {
                case DocumentViewerStringId.FindControlCaseSensitive: return Resources.DevExpressResources.DocumentViewerStringId_FindControlCaseSensitive;
                case DocumentViewerStringId.FindControlClose: return Resources.DevExpressResources.DocumentViewerStringId_FindControlClose;
                case DocumentViewerStringId.FindControlNext: return Resources.DevExpressResources.DocumentViewerStringId_FindControlNext;
                case DocumentViewerStringId.FindControlPrevious: return Resources.DevExpressResources.DocumentViewerStringId_FindControlPrevious;
                case DocumentViewerStringId.FindControlSearchCaption: return Resources.DevExpressResources.DocumentViewerStringId_FindControlSearchCaption;
                case DocumentViewerStringId.FindControlWholeWordsOnly: return Resources.DevExpressResources.DocumentViewerStringId_FindControlWholeWordsOnly;
                case DocumentViewerStringId.MessageSettingsCaption: return Resources.DevExpressResources.DocumentViewerStringId_MessageSettingsCaption;

                // Any unlisted identifier keeps the DevExpress library's own ResX localization.
                default: return base.GetLocalizedString( id );
            }
        }

        #endregion

    }

}
