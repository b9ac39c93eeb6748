/*
 * Contract for an editable, change-notifying view model over a DayOfWeekFlags value. Besides the
 * combined flags, it exposes seven boolean properties named after the weekdays for check-box
 * binding. How the booleans map onto the flags is left to implementations.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System.ComponentModel;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    #endregion

    /// <summary>
    /// Provides contract of the <see cref="DayOfWeekFlags"/> ViewModel.
    /// </summary>
    public interface IDaysOfTheWeekViewModel : IEditableViewModel, INotifyPropertyChanged
    {        
        DayOfWeekFlags DaysOfWeek { get; set; }
        bool FridayChecked { get; set; }
        bool MondayChecked { get; set; }
        bool SaturdayChecked { get; set; }
        bool SundayChecked { get; set; }
        bool ThursdayChecked { get; set; }
        bool TuesdayChecked { get; set; }
        bool WednesdayChecked { get; set; }
    }
}
