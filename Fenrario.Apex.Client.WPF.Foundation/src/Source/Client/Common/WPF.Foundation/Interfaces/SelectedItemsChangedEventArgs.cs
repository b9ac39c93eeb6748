using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// The items selected now, handed on by SelectedItemsChanged.
    /// </summary>
    public class SelectedItemsChangedEventArgs : EventArgs
    {
        public SelectedItemsChangedEventArgs(IEnumerable<object> updatedSelectedItems)
        {
            // The sequence is stored as given, not copied; a lazy query is enumerated again by
            // every reader.
            UpdatedSelectedItems = updatedSelectedItems;
        }

        public IEnumerable<object> UpdatedSelectedItems { get; private set; }
    }
}
