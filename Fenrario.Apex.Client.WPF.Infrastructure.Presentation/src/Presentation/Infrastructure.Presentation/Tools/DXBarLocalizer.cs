using DevExpress.Xpf.Bars;
using StringId = DevExpress.Xpf.Bars.BarsStringId;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    /// <summary>
    /// DX bar localizer overload.
    /// </summary>
    public class DXBarLocalizer : BarsResXLocalizer
    {
        /// <summary>
        /// Populates string table by localization string data.
        /// </summary>
        protected override void PopulateStringTable()
        {
            // The base table is filled first, and then this one id is set from the application
            // resources. Every other bar string keeps its base text.
            base.PopulateStringTable();
            this.AddString( StringId.CustomizationMenu_AddOrRemoveItemCaption, Resources.DevExpressResources.CustomizationMenu_AddOrRemoveItemCaption );
        }
    }
}
