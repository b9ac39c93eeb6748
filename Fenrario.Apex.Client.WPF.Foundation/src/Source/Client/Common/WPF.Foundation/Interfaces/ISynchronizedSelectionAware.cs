using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Synchronized selection behavior is waiting for SelectedItem/Items property to be changed to finish the sync.
    /// This interface comes in when changes are not accepted on these properties, for instance DataTreeGrid does not accepts changes on SelectedItem property.
    /// </summary>
    public interface ISynchronizedSelectionAware
    {
        /// <summary>
        /// This method is called after the selection is done outside the host(e.g. SelectedItem/Items property is updated).
        /// </summary>
        /// <param name="items">The currently selected items.</param>
        void SetSelectedItems(IEnumerable<object> items);

        /// <summary>
        /// Raised by the host when its own selection changes. It is the reverse direction of
        /// SetSelectedItems.
        /// </summary>
        event SelectedItemsChangedEventHandler SelectedItemsChanged;
    }
}
