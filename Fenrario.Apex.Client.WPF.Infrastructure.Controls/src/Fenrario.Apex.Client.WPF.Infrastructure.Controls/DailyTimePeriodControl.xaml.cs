/*
 * Hosts a time-period editor whose view model travels as the DataContext, so bindings inside the
 * control resolve against it.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// User control representing a time period
    /// </summary>
    public partial class DailyTimePeriodControl : UserControl
    {
        public DailyTimePeriodControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads back null when the DataContext is missing or is not an IDailyTimePeriodViewModel.
        /// </summary>
        public IDailyTimePeriodViewModel ViewModel
        {
            get
            {
                return DataContext as IDailyTimePeriodViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
