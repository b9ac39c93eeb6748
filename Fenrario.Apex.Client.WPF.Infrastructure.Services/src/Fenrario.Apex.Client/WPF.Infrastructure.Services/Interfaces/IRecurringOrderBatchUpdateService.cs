using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IRecurringOrderBatchUpdateService
    {
        /// <summary>
        /// Each batch call below takes the whole list and reports one bool for it.
        /// </summary>
        bool UnrouteRecurringOrders(
            List<RecurringOrder> recurringOrders);

        bool SaveRecurringOrders(
            List<RecurringOrder> recurringOrders);

        bool UpdateDeliveryDaysAndWeeks(
            List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Updates previous information on the provided service pattern
        /// base. If <paramref name="recurringOrders"/> are provided, they are
        /// passed to the backend however, they are not updated in the client.
        /// </summary>
        /// <param name="recurringOrders">
        /// The recurring orders on which to update previous information.
        /// </param>
        long? UpdatePreviousInformation(List<RecurringOrder> recurringOrders);

        bool DeleteRecurringOrders(
            List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Reports only success as a bool. The view model is passed in alongside the orders.
        /// </summary>
        bool GetRecurringOrdersLocationSummary(
            List<RecurringOrder> recurringOrders, IBaseViewModel view);

        bool SwitchRecurringOrderServicePatterns(
            List<RecurringOrder> recurringOrders,
            RecurringOrderPlacement placement);

        /// <summary>
        /// Takes no key, unlike CancelJob. UpdatePreviousInformation is the only member here that
        /// returns a nullable key.
        /// </summary>
        void CancelUpdate();

        void CancelJob(long? entityKey);
    }
}
