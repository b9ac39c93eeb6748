namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using static Fenrario.Apex.Client.Common.Core.Models.ManipulationResult;

    /// <summary>
    /// Interface that should be implemented by the RecurringOrderServicePatternSetEditorView.
    /// </summary>
    public interface IRecurringOrderServicePatternSetEditorView : IDialogView
    {
        /// <summary>
        /// Populates the view with incoming list of RecurringOrders.
        /// </summary>
        /// <param name="recurringOrders">The recurring orders.</param>
        void Populate(List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Populates the view with incoming list of manipulation errors.
        /// </summary>
        /// <param name="manipulationErrors">The manipulation errors.</param>
        /// <param name="day">The day selected from the RecurringOrderPatternSetEditorView</param>
        /// <param name="week">The week selected from the RecurringOrderPatternSetEditorView</param>
        /// <param name="destinationRoute">The destination route selected from RecurringOrderPatternSetEditorView fields</param>
        void Populate(Dictionary<long, ManipulationError> manipulationErrors, DayOfWeek? day, int? week, Route destinationRoute);

        /// <summary>
        /// Populates the view with incoming list of manipulation errors.
        /// This overloaded method is used in ServicePatternSetEditor UI when we try to create pattern sets on dropped Placements
        /// </summary>
        /// <param name="manipulationErrors">The manipulation errors.</param>
        /// <param name="placement">The placement object on which pattern sets are dropped</param>
        void Populate(Dictionary<long, ManipulationError> manipulationErrors, Placement placement);
    }
}
