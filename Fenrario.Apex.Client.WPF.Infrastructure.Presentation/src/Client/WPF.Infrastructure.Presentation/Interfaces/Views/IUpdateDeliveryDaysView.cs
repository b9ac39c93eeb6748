using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Describes the structure of the updatedeliverydaysview.
    /// </summary>
    public interface IUpdateDeliveryDaysView
    {
        /// <summary>
        /// Populates the view with the supplied RecurringOrders.
        /// </summary>
        /// <param name="recurringOrders">The list of recurring orders containing the data to be displayed on the view.</param>
        void Populate(List<RecurringOrder> recurringOrders);
    }
}
