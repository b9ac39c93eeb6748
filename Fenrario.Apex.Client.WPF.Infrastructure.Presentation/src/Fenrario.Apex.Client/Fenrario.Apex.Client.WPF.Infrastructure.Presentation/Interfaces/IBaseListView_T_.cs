using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Defines the required parameters for a list view.
  /// </summary>
  /// <typeparam name="T">The viewmodel being used.</typeparam>
  public interface IBaseListView<T> : ICloseableView
    where T : DomainEntity
  {
    /// <summary>
    /// Gets a reference to the list controls grid.
    /// </summary>
    /// <value>The EntityGridControl.</value>
    EntityGridControl<T> EntityGridControl { get; }

    /// <summary>
    /// The handler for any updating row selection requests.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    event EventHandler UpdateRowSelection;

    /// <summary>
    /// Gets or sets a flag to determine if the first item in a newly populated grid should be selected.
    /// </summary>
    bool AutoSelectFirstItem { get; set; }
  }
}
