/*
 * Holds a report's name, job status text and entity key. Setting any of them raises
 * PropertyChanged with that property's name, so listeners see each update.
 */
using System.ComponentModel;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class ReportGroupJobStatus : INotifyPropertyChanged
 {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _reportName;
        private string _reportJobStatus;
        private long _reportEntityKey;

        public string ReportName
        {
            get => _reportName;
            // Raises the event on every set, even when the new value equals the old one.
            set
            {
                _reportName = value;
                OnPropertyChanged("ReportName");
            }
        }

        public string ReportJobStatus
        {
            get => _reportJobStatus;
            set
            {
                _reportJobStatus = value;
                OnPropertyChanged("ReportJobStatus");
            }
        }

        public long ReportEntityKey
        {
            get => _reportEntityKey;
            set
            {
                _reportEntityKey = value;
                OnPropertyChanged("ReportEntityKey");
            }
        }

        /// <summary>
        /// The null check makes raising with no subscribers a no-op.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    
    }
}
