using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Base interface definition for a DisplayColumns view and view model.
  /// </summary>
  public interface IDisplayColumnsViewModel : IEditableViewModel, IDropViewModel
  {
    /// <summary>
    /// Gets the Add Display Columns command.
    /// </summary>
    ICommand AddDisplayColumnsCommand { get;  }

    /// <summary>
    /// Gets the Remove Display Columns command.
    /// </summary>
    ICommand RemoveDisplayColumnsCommand { get; }

    /// <summary>
    /// Gets the Lock Display Column Left command.
    /// </summary>
    ICommand LockDisplayColumnLeftCommand { get; }

    /// <summary>
    /// Gets the UnLock Display Column Left command.
    /// </summary>
    ICommand UnLockDisplayColumnLeftCommand { get; }

    /// <summary>
    /// Gets the Lock Display Column Right command.
    /// </summary>
    ICommand LockDisplayColumnRightCommand { get; }

    /// <summary>
    /// Gets the UnLock Display Column Right command.
    /// </summary>
    ICommand UnLockDisplayColumnRightCommand { get; }

    /// <summary>
    /// Gets or sets a visibility value that controls if the Lock Display Left command is displayed.
    /// </summary>
    Visibility LockDisplayColumnLeftButtonVis { get; set; }

    /// <summary>
    /// Gets or sets a visibility value that controls if the Unlock Display Left command is displayed.
    /// </summary>
    Visibility UnLockDisplayColumnLeftButtonVis { get; set; }

    /// <summary>
    /// Gets or sets a visibility value that controls if the Lock Display Right command is displayed.
    /// </summary>
    Visibility LockDisplayColumnRightButtonVis { get; set; }

    /// <summary>
    /// Gets or sets a visibility value that controls if the UnLock Display Right command is displayed.
    /// </summary>
    Visibility UnLockDisplayColumnRightButtonVis { get; set; }

    /// <summary>
    /// Gets the ColumnAttributes not to display.
    /// </summary>
    ObservableCollection<ColumnAttributes> NotDisplaySelectedItems { get; }

    /// <summary>
    /// Gets the ColumnAttributes to display.
    /// </summary>
    ObservableCollection<ColumnAttributes> DisplaySelectedItems { get; }

    /// <summary>
    /// Gets or sets the ColumnAttributes to hide.
    /// </summary>
    ObservableCollection<ColumnAttributes> ColumnsToHide { get; set; }

    /// <summary>
    /// Gets or sets the ColumnAttributes to show.
    /// </summary>
    ObservableCollection<ColumnAttributes> ColumnsToDisplay { get; set; }

    /// <summary>
    /// Gets or sets a flag indicating whether or not to allow column locking.
    /// </summary>
    bool AllowColumnLocking { get; set; }

     /// <summary>
    /// Event to fire when a displayed column has been removed
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    event NotifyCollectionChangedEventHandler DisplayedColumnsRemoved;
  }
}
