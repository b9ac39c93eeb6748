namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System;
    using System.ComponentModel;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    
    #endregion

    /// <summary>
    /// ViewModel to support <see cref="DailyTimePeriod"/> in views.
    /// </summary>
    public interface IDailyTimePeriodViewModel : IEditableViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The <see cref="DailyTimePeriod"/> this ViewModel is configuring.
        /// </summary>
        DailyTimePeriod DailyTimePeriod { get; set; }

        /// <summary>
        /// <see cref="DailyTimePeriod"/>  start specified by user. Bind to controls and it will be mapped to respective DailyTimePeriod properties.
        /// </summary>
        DateTime? Start { get; set; }

        /// <summary>
        /// <see cref="DailyTimePeriod"/> until end specified by user. Bind to controls and it will be mapped to respective DailyTimePeriod properties.
        /// </summary>
        DateTime? End { get; set; }

        /// <summary>
        /// Duration per the time period configured by the user.
        /// </summary>
        string Duration { get; }

        /// <summary>
        ///  Populates the ViewModel with this dailyTimePeriod instance.
        ///  Shuttling properties around.
        /// </summary>
        /// <param name="dailyTimePeriod">The daily time period.</param>
        void Populate(DailyTimePeriod dailyTimePeriod);

        /// <summary>
        /// Populates the daily time period with the specified start and end times.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        void Populate(DateTime startTime, DateTime endTime);
    }
}
