/*
 * Holds a week number and a checked flag for binding, and raises PropertyChanged when either one
 * actually changes.
 */
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class CheckedWeekViewModel : INotifyPropertyChanged
    {
        #region Fields

        private int _weekNumber;
        private bool _isChecked;

        #endregion Fields

        #region Constructor

        public CheckedWeekViewModel()
        {
        }

        /// <summary>
        /// Goes through the property setters, but no handler can be attached yet, so no
        /// notification is seen here.
        /// </summary>
        public CheckedWeekViewModel(int weekNumber, bool isChecked)
        {
            WeekNumber = weekNumber;
            IsChecked = isChecked;
        }

        #endregion Constructor

        #region Public Properties

        public int WeekNumber
        {
            get => _weekNumber;
            set
            {
                // Assigning the value the property already holds is ignored, so bound views get no
                // redundant change notifications.
                if(value != _weekNumber)
                {
                    _weekNumber = value;
                    OnPropertyChanged(nameof(WeekNumber));
                }
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;
                    OnPropertyChanged(nameof(IsChecked));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Public Properties
    }
}
