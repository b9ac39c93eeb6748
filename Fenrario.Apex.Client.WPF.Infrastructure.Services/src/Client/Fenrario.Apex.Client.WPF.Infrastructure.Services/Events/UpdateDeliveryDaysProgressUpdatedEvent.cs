using System;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Events
{
    /// <summary>
    /// Update progress bar for the update delivery day service location method
    /// </summary>
    public class UpdateDeliveryDaysProgressUpdatedEvent : CompositePresentationEvent<UpdateDeliveryDaysProgressUpdatedEventArgs>
    {
    }

    /// <summary>
    /// Event args for updating progress bar for update delivery days service location method
    /// </summary>
    public class UpdateDeliveryDaysProgressUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Value for the progress bar. Its scale is chosen by the publisher; this class enforces no
        /// range.
        /// </summary>
        public double Progress { get; set; }
        public int LocationsUpdated { get; set; }
        /// <summary>
        /// Lets subscribers tell a cancelled run from one that ran to the end.
        /// </summary>
        public bool Canceled { get; set; }
    }
}
