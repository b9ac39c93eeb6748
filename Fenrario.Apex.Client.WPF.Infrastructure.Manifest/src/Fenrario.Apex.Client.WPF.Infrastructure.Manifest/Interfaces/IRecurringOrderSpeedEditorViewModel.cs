namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Describes the ViewModel for the Recurring Order Speed Editor
    /// </summary>
    public interface IRecurringOrderSpeedEditorViewModel
    {
        /// <summary>
        /// Populates a list of recurring orders into the RecurringOrderSpeedEditorViewModel.
        /// </summary>
        void Populate(List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Populates List of recurring orders into the RecurringOrderSpeedEditorViewModel but forces the Recurring Order View to Manual Load Distribution
        /// </summary>        
        void Populate(List<RecurringOrder> recurringOrders, bool forceManualLoadDistribution);
    }
}
