/*
 * Replaces the DevExpress editor strings for OK, Cancel, Select All and Clear with text from
 * DevExpressResources, and passes every other EditorStringId to EditorResXLocalizer.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    using DevExpress.Xpf.Editors;

    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

    /// <summary>
    /// DXEditorLocalizer
    /// </summary>
    public class DXEditorLocalizer : EditorResXLocalizer
    {
        /// <summary>
        /// GetLocalizedString method
        /// </summary>
        /// <param name="id">id parameter</param>
        /// <returns>returns string</returns>
        public override string GetLocalizedString(EditorStringId id)
        {
            // The branches are tested in order and each one returns at once, so one call reads at
            // most one resource.
            if (id == EditorStringId.OK)
            {
                return DevExpressResources.EditorStringId_OK;
            }
            else if (id == EditorStringId.Cancel)
            {
                return DevExpressResources.EditorStringId_Cancel;
            }
            else if (id == EditorStringId.SelectAll)
            {
                return DevExpressResources.EditorStringId_SelectAll;
            }
            else if (id == EditorStringId.Clear)
            {
                return DevExpressResources.EditorStringId_Clear;
            }

            // This line is reached for any identifier other than the four above.
            return base.GetLocalizedString(id);
        }
    }
}
