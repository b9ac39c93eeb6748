using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// For views that hold a DXTabControl and select its default tab.
    /// </summary>
    public interface ITabbed
    {
        /// <summary>
        /// Called to select the default tab on view load.
        /// </summary>
        void SelectDefaultTab();

        /// <summary>
        /// The reference object for resuming the TabControl view if created outside the Prism View framework (AttachedTabBehavior)
        /// </summary>
        DXTabControl TabControl { get; }
    }
}
