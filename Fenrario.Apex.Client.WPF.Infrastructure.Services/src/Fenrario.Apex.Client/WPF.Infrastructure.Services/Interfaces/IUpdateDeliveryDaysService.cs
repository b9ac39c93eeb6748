/*
 * Updates delivery days either straight from recurring orders or from per-location previews built
 * by CreateUpdateDeliveryDaysPreview, and can cancel an update in progress.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IUpdateDeliveryDaysService
    {
        void UpdateDeliveryDays(List<RecurringOrder> recurringOrders);

        /// <summary>
        /// The preview type is nested in the concrete UpdateDeliveryDaysService class, so this
        /// interface depends on that class.
        /// </summary>
        void UpdateDeliveryDays(
            List<UpdateDeliveryDaysService.UpdateLocationDeliveryDaysPreview> updateLocationsDeliveryDaysPreview);


        List<UpdateDeliveryDaysService.UpdateLocationDeliveryDaysPreview>
            CreateUpdateDeliveryDaysPreview(List<RecurringOrder> recurringOrders);

        void CancelUpdateDeliveryDays();
    }
}
