/*
 * Lets a user pick a start and an end date, each either a concrete DateTime or a RelativeDateTime,
 * and reports whether the pair forms a valid range. Both date properties bind two-way and share
 * one change callback. That callback re-runs the range check and writes IsRangeValid and
 * ValidationErrorMessage, so bound view models see the result after every edit.
 * InitializeForRouteQuery fills the two pickers with preset relative choices through
 * AddRelativeStartDate and AddRelativeEndDate, which forward each entry to the picker defined in
 * the XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using DateRangeSelectorTexts = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.DateRangeSelector;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for DateRangeSelector.xaml
    /// </summary>
    public partial class DateRangeSelector : UserControl
    {
        /// <summary>
        /// Typed as object so it can hold either a DateTime or a RelativeDateTime. Each change is
        /// pushed to the source at once and triggers OnDateChanged.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty =
            DependencyProperty.Register("StartDate", typeof(object), typeof(DateRangeSelector), new FrameworkPropertyMetadata(OnDateChanged) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        /// <summary>
        /// Shares OnDateChanged with StartDate, so editing either end re-validates the whole range.
        /// </summary>
        public static readonly DependencyProperty EndDateProperty =
            DependencyProperty.Register("EndDate", typeof(object), typeof(DateRangeSelector), new FrameworkPropertyMetadata(OnDateChanged) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        /// <summary>
        /// Defaults to true, which matches what ValidateRange reports while either date is still
        /// null. Unlike the date properties, it is not two-way by default.
        /// </summary>
        public static readonly DependencyProperty IsRangeValidProperty =
            DependencyProperty.Register("IsRangeValid", typeof(bool), typeof(DateRangeSelector), new PropertyMetadata(true));
        /// <summary>
        /// Starts as null and is overwritten on every validation, with String.Empty when the range
        /// is valid.
        /// </summary>
        public static readonly DependencyProperty ValidationErrorMessageProperty =
            DependencyProperty.Register("ValidationErrorMessage", typeof(string), typeof(DateRangeSelector),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        public DateRangeSelector()
        {
            InitializeComponent();
        }

        #region Public Methods

        public void AddRelativeStartDate(RelativeDateTime time)
        {
            StartDatePicker.AddRelativeDate(time);
        }

        public void AddRelativeEndDate(RelativeDateTime time)
        {
            EndDatePicker.AddRelativeDate(time);
        }

        /// <summary>
        /// The start list uses "beginning" anchors for the week, month and year, and the end list
        /// uses the matching "ending" anchors. Today, Yesterday and the "ago" offsets appear in
        /// both lists.
        /// </summary>
        public void InitializeForRouteQuery()
        {
            AddRelativeStartDate(RelativeDateTime.Today);
            AddRelativeStartDate(RelativeDateTime.Yesterday);
            AddRelativeStartDate(RelativeDateTime.BeginningThisWeek);
            AddRelativeStartDate(RelativeDateTime.BeginningLastWeek);
            AddRelativeStartDate(RelativeDateTime.OneWeekAgo);
            AddRelativeStartDate(RelativeDateTime.BeginningThisMonth);
            AddRelativeStartDate(RelativeDateTime.BeginningLastMonth);
            AddRelativeStartDate(RelativeDateTime.OneMonthAgo);
            AddRelativeStartDate(RelativeDateTime.ThreeMonthsAgo);
            AddRelativeStartDate(RelativeDateTime.SixMonthsAgo);
            AddRelativeStartDate(RelativeDateTime.BeginningThisYear);
            AddRelativeStartDate(RelativeDateTime.BeginningLastYear);
            AddRelativeStartDate(RelativeDateTime.OneYearAgo);

            AddRelativeEndDate(RelativeDateTime.Today);
            AddRelativeEndDate(RelativeDateTime.Yesterday);
            AddRelativeEndDate(RelativeDateTime.EndingThisWeek);
            AddRelativeEndDate(RelativeDateTime.EndingLastWeek);
            AddRelativeEndDate(RelativeDateTime.OneWeekAgo);
            AddRelativeEndDate(RelativeDateTime.EndingThisMonth);
            AddRelativeEndDate(RelativeDateTime.EndingLastMonth);
            AddRelativeEndDate(RelativeDateTime.OneMonthAgo);
            AddRelativeEndDate(RelativeDateTime.ThreeMonthsAgo);
            AddRelativeEndDate(RelativeDateTime.SixMonthsAgo);
            AddRelativeEndDate(RelativeDateTime.EndingThisYear);
            AddRelativeEndDate(RelativeDateTime.EndingLastYear);
            AddRelativeEndDate(RelativeDateTime.OneYearAgo);
        }

        #endregion

        #region Public Properties

        public object StartDate
        {
            get { return GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        public object EndDate
        {
            get { return GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        public bool IsRangeValid
        {
            get { return (bool)GetValue(IsRangeValidProperty); }
            set { SetValue(IsRangeValidProperty, value); }
        }

        public string ValidationErrorMessage
        {
            get { return (string) GetValue(ValidationErrorMessageProperty); }
            set { SetValue(ValidationErrorMessageProperty, value); }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Leaves the range valid when either end is null. Otherwise it resolves both ends to
        /// DateTime and compares only the dates. For example, a start at 18:00 and an end at 09:00
        /// on the same day stay valid, because the time parts are dropped before comparing.
        /// </summary>
        private void ValidateRange()
        {
            bool isValid = true;
            string validationMessage = String.Empty;
            if(StartDate != null && EndDate != null)
            {
                // Any value that is not a DateTime is treated as a RelativeDateTime and resolved
                // to a concrete date during this check.
                DateTime startDate = StartDate is DateTime ? (DateTime) StartDate : (StartDate as RelativeDateTime).ToDateTime();
                DateTime endDate = EndDate is DateTime ? (DateTime)EndDate : (EndDate as RelativeDateTime).ToDateTime();

                if (startDate.Date > endDate.Date)
                {
                    isValid = false;
                    validationMessage = DateRangeSelectorTexts.ValidationErrorCaption;
                }
            }
            // Both outputs are written on every run, so the message clears as soon as a bad range
            // is corrected.
            IsRangeValid = isValid;
            ValidationErrorMessage = validationMessage;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A static callback registered for both date properties. The cast guard skips validation
        /// for any other owner.
        /// </summary>
        static void OnDateChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DateRangeSelector selector = sender as DateRangeSelector;
            if (selector != null)
                selector.ValidateRange();
        }

        #endregion
    }
}
