using Microsoft.Practices.Prism.Events;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Events
{
    /// <summary>
    /// Event for updating progress bar for the update all recurring orders stops
    /// </summary>
    public class RecurringOrderBatchUpdateProgressUpdatedEvent : CompositePresentationEvent<RecurringOrderBatchUpdateProgressUpdatedEventArgs>
    {
    }

    /// <summary>
    /// Event args for updating progress bar for the update all recurring orders stops
    /// </summary>
    public class RecurringOrderBatchUpdateProgressUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Value for the progress bar. Its scale is chosen by the publisher; this class enforces no
        /// range.
        /// </summary>
        public double Progress { get; set; }
        public int RecurringOrdersUpdated { get; set; }
        /// <summary>
        /// Lets subscribers tell a cancelled batch from one that ran to the end.
        /// </summary>
        public bool Canceled { get; set; }
    }
}
