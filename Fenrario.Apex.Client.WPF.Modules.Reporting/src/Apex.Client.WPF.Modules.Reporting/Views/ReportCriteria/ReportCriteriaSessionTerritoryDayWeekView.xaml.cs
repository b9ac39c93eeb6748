/*
 * Code-behind for a report criteria view that exposes a day/week choice and a day count as
 * bindable dependency properties. The constructor first fills the combo box, then defaults DayWeek
 * to the day option and calls SetFirstDayOfTheWeek(1) on dtdw. The combo box lists entries for 1
 * to 14 days, each with a numeric Value and a text Label.
 */
using Fenrario.Apex.Client.Common.Core.DTO;
using Fenrario.Apex.Client.Common.Foundation.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Forms;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Utils;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Utils.Grid;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views.ReportCriteria
{
    /// <summary>
    /// Interaction logic for ReportCriteriaSessionTerritoryDayWeekView.xaml
    /// </summary>
    public partial class ReportCriteriaSessionTerritoryDayWeekView : BaseFormViewControl
    {
        #region Constructors

        public ReportCriteriaSessionTerritoryDayWeekView()
        {
            InitializeComponent();
            SetDayWeekComboBoxItems();
            DayWeek = AppConstants.DayWeekDay;
            dtdw.SetFirstDayOfTheWeek(1);
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Registered without metadata, so DayWeek reads as 0 until the constructor assigns it.
        /// </summary>
        public static readonly DependencyProperty DayWeekProperty = DependencyProperty.Register(nameof(DayWeek), typeof(int), typeof(ReportCriteriaSessionTerritoryDayWeekView));

        /// <summary>
        /// Also defaults to 0, and this class never assigns it.
        /// </summary>
        public static readonly DependencyProperty DayWeekDaysProperty = DependencyProperty.Register(nameof(DayWeekDays), typeof(int), typeof(ReportCriteriaSessionTerritoryDayWeekView));
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the day week value given the result from radio button selection. 
        /// </summary>
        public int DayWeek
        {
            get { return (int)GetValue(DayWeekProperty); }
            set { SetValue(DayWeekProperty, value); }
        }

        public int DayWeekDays
        {
            get { return (int)GetValue(DayWeekDaysProperty); }
            set { SetValue(DayWeekDaysProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the combo box items 
        /// </summary>
        private void SetDayWeekComboBoxItems()
        {
            // The items are anonymous objects, which is why the list uses dynamic elements.
            List<dynamic> _items = new List<dynamic>();
            for (int days = 1; days <= 14; days++)
            {
                StringBuilder strBld = new StringBuilder();
                strBld.Append(days.ToString());
                strBld.Append(" ");
                // Only 1 takes the singular label, while 2 gives "2 " followed by the plural
                // label.
                if (days == 1)
                {
                    strBld.Append(GridResources.EffectiveDaysLabel);
                }
                else
                {
                    strBld.Append(GridResources.EffectiveDaysPluralLabel);
                }

                _items.Add(new { Value = days, Label = strBld.ToString() });
            }
            // This replaces any earlier ItemsSource, so a repeat call rebuilds the same 14
            // entries.
            cbWeekDayDateRangeCriteria.ItemsSource = _items;
        }
        #endregion
    }
}
