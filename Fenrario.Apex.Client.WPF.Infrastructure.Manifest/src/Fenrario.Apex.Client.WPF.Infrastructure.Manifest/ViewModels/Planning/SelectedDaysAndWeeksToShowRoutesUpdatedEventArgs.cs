namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Event arg for when there is a change to route days or weeks range
    /// </summary>
    public class SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs"/> class.
        /// </summary>
        /// <param name="updatedDaysToShow"> Updated selected route days/DayOfWeek to show</param>
        /// <param name="updatedWeeksToShow"> Updated selected route weeks to show</param>
        public SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs(
            List<System.DayOfWeek> updatedDaysToShow,
            List<int> updatedWeeksToShow)
        {
            // The lists are stored by reference, not copied, so later changes by the raiser or any
            // handler are seen by everyone holding them. Null is accepted and passed through
            // unchanged, so handlers must allow for it.
            this.UpdatedDaysToShow = updatedDaysToShow;
            this.UpdatedWeeksToShow = updatedWeeksToShow;
        }

        /// <summary>
        /// Gets or sets the updated days to show
        /// </summary>
        public List<DayOfWeek> UpdatedDaysToShow { get; set; }

        /// <summary>
        /// Gets or sets the updated weeks to show
        /// </summary>
        public List<int> UpdatedWeeksToShow { get; set; }
    }
}
