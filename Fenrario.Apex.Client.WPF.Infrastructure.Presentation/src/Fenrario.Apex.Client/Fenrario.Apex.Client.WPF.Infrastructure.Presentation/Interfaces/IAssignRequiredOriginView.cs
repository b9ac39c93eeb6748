using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface for the AssignRequiredOriginView.
  /// </summary>
  public interface IAssignRequiredOriginView : IDialogView
  {
    /// <summary>
    /// Populates the original view with the specified data.
    /// </summary>
    /// <param name="recurringOrders">RecurringOrders to populate the view with.</param>
    void Populate(IEnumerable<RecurringOrder> recurringOrders);
  }
}
