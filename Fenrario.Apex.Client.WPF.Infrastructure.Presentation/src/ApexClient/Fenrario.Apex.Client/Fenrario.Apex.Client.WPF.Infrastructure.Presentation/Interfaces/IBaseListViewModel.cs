using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Define the required members for the base list view model and value type specialized
  /// version. We use specialization to avoid the use of boxed value types.
  /// </summary>
  /// <typeparam name="T">The type to use.</typeparam>
  public interface IBaseListViewModel<T> 
    : IBaseViewModel, 
      INotifyPropertyChanged, 
      IBaseListViewModel, 
      IFocusAware<T>
  {
    /// <summary>
    /// Gets or sets the collection of selected items currently selected in this list.
    /// </summary>
    ObservableCollectionEx<T> SelectedItems { get; set; }

    /// <summary>
    /// The currently bound media for this view model.
    /// </summary>
    object ItemsSource { get; set; }

    /// <summary>
    /// Event handler for observing the modification of this view model's ItemsSource
    /// property.
    /// </summary>
    event EventHandler ItemsSourceModified;

    /// <summary>
    /// Event handler for observing the modification of the FocusedItem property.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    event EventHandler FocusItemChanged;

    /// <summary>
    /// Event handler for observing a request to change the appearance of the focused item.  This is fired
    /// ahead of the focused item actually being changed, which provides an opportunity to cancel the change.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    event FocusItemChangeRequestedEventHandler FocusItemChangeRequested;
  }
}
