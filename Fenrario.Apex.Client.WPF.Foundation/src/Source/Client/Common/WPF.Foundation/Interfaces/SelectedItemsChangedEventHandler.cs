/*
 * Delegate for selection-change events that carry SelectedItemsChangedEventArgs, used by
 * ISynchronizedSelectionAware.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public delegate void SelectedItemsChangedEventHandler(object sender, SelectedItemsChangedEventArgs e);
}
