/*
 * Sets up the options form for the service time updater. After the XAML is loaded, it adds preset
 * relative dates to the begin and end date pickers. No other state or logic is held here.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Resources;

    /// <summary>
    /// Interaction logic for ServiceTimeUpdaterOptionsView.xaml
    /// </summary>
    public partial class ServiceTimeUpdaterOptionsView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTimeUpdaterOptionsView"/> class.
        /// </summary>
        public ServiceTimeUpdaterOptionsView()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because BeginDatePicker and EndDatePicker
            // are created by the loaded XAML.
            this.InitializeRelativeDateTimePickers();
        }

        /// <summary>
        /// Initializes the relative date time pickers.
        /// </summary>
        private void InitializeRelativeDateTimePickers()
        {
            // The begin picker's presets reach back as far as one year ago.
            this.BeginDatePicker.AddRelativeDate(RelativeDateTime.OneYearAgo);
            this.BeginDatePicker.AddRelativeDate(RelativeDateTime.SixMonthsAgo);
            this.BeginDatePicker.AddRelativeDate(RelativeDateTime.ThreeMonthsAgo);
            this.BeginDatePicker.AddRelativeDate(RelativeDateTime.BeginningLastMonth);

            // The end picker shares the six and three month presets with the begin picker, and
            // adds the end of last month and today.
            this.EndDatePicker.AddRelativeDate(RelativeDateTime.SixMonthsAgo);
            this.EndDatePicker.AddRelativeDate(RelativeDateTime.ThreeMonthsAgo);
            this.EndDatePicker.AddRelativeDate(RelativeDateTime.EndingLastMonth);
            this.EndDatePicker.AddRelativeDate(RelativeDateTime.Today);
        }
    }
}
