/*
 * A DevExpress DateEdit that edits a UTC date-time shown in a chosen time zone, with a popup for
 * moving the date to another weekday. EditValue is bound two-way to the control's own UTCDateTime
 * through a UTC-to-zone converter, with the current WorldTimeZone as the converter parameter. That
 * parameter is fixed inside the Binding, so a time zone change rebuilds the binding. Choosing a
 * weekday sets DayOfWeek, whose callback shifts DateTime by the day difference and then re-syncs
 * DayOfWeek. The popup opens from a button click through PopUpOpened and closes when its list box
 * loses focus; a timestamp suppresses an instant reopen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using DateTimeDayOfWeekControlTexts = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.DateTimeDayOfWeekControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class DateTimeDayOfWeekControl : DateEdit
    {
        /// <summary>
        /// Records when the weekday list box last lost focus. It starts at DateTime.MinValue, so
        /// the first click always passes the 100 ms check.
        /// </summary>
        private DateTime _lastLostFocusTime;

        public DateTimeDayOfWeekControl()
        {
            // Must run before the Opened subscription, because DayOfWeekPopup is created by
            // InitializeComponent inside this call.
            InitializeControl();
            AllowDefaultButton = false;
            DayOfWeekPopup.Opened += DayOfWeekPopup_OnOpened;
        }

        #region Properties

        /// <summary>
        /// Set to true by the weekday button click and back to false when the list box loses focus.
        /// </summary>
        public static readonly DependencyProperty PopUpOpenedProperty =
            DependencyProperty.Register("PopUpOpened", typeof(bool), typeof(DateTimeDayOfWeekControl),
            new UIPropertyMetadata(false));

        public bool PopUpOpened
        {
            get { return (bool)GetValue(PopUpOpenedProperty); }
            set { SetValue(PopUpOpenedProperty, value); }
        }

        /// <summary>
        /// Defaults to Monday, matching the default of ButtonTooltipString.
        /// </summary>
        public static readonly DependencyProperty DayOfWeekProperty =
           DependencyProperty.Register("DayOfWeek", typeof(DayOfWeek), typeof(DateTimeDayOfWeekControl),
           new UIPropertyMetadata(DayOfWeek.Monday, OnDayOfWeekChanged));

        public DayOfWeek DayOfWeek
        {
            get { return (DayOfWeek)GetValue(DayOfWeekProperty); }
            set { SetValue(DayOfWeekProperty, value); }
        }

        /// <summary>
        /// Defaults to UTC. Any change rebuilds the EditValue binding so the converter receives the
        /// new zone.
        /// </summary>
        public static readonly DependencyProperty WorldTimeZoneProperty =
          DependencyProperty.Register("WorldTimeZone", typeof(WorldTimeZone), typeof(DateTimeDayOfWeekControl),
          new UIPropertyMetadata(WorldTimeZone.UTC, OnTimeZoneChanged));

        public WorldTimeZone WorldTimeZone
        {
            get { return (WorldTimeZone)GetValue(WorldTimeZoneProperty); }
            set { SetValue(WorldTimeZoneProperty, value); }
        }

        public static readonly DependencyProperty UTCDateTimeProperty =
          DependencyProperty.Register("UTCDateTime", typeof(DateTime?), typeof(DateTimeDayOfWeekControl),
          new FrameworkPropertyMetadata(null)
          {
              BindsTwoWayByDefault = true,
              DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
          });

        public DateTime? UTCDateTime
        {
            get { return (DateTime?)GetValue(UTCDateTimeProperty); }
            set { SetValue(UTCDateTimeProperty, value); }
        }

        /// <summary>
        /// Holds the name of the selected weekday. OnDayOfWeekChanged updates it.
        /// </summary>
        public static readonly DependencyProperty ButtonTooltipStringProperty =
            DependencyProperty.Register("ButtonTooltipString", typeof(String), typeof(DateTimeDayOfWeekControl),
            new UIPropertyMetadata(DayOfWeek.Monday.ToString()));

        public String ButtonTooltipString
        {
            get { return (String)GetValue(ButtonTooltipStringProperty); }
            set { SetValue(ButtonTooltipStringProperty, value); }
        }

        /// <summary>
        /// When this is false, the popup is collapsed and the button click is ignored.
        /// </summary>
        public static readonly DependencyProperty CanModifyDayOfWeekProperty =
            DependencyProperty.Register("CanModifyDayOfWeek", typeof(bool), typeof(DateTimeDayOfWeekControl),
                new UIPropertyMetadata(true, OnCanModifyDayOfWeekChanged));

        public bool CanModifyDayOfWeek
        {
            get { return (bool)GetValue(CanModifyDayOfWeekProperty); }
            set { SetValue(CanModifyDayOfWeekProperty, value); }
        }

        public Binding EditValueBinding { get; private set; }

        /// <summary>
        /// Holds all seven DayOfWeek values in enum order, starting with Sunday.
        /// </summary>
        public List<DayOfWeek> DayOfWeekList { get; private set; }

        #endregion

        #region Methods

        private void InitializeControl()
        {
            // Filled before InitializeComponent, so XAML bindings find the list already populated.
            CreateDayOfWeekList();
            InitializeComponent();
            Mask = DateTimeDayOfWeekControlTexts.DateTimeFormat;
            MaskUseAsDisplayFormat = true;
            SetEditValueBinding();
        }

        private void SetEditValueBinding()
        {
            // The converter parameter captures the WorldTimeZone value at this moment and does not
            // follow later changes on its own.
            var converter = new UTCToTimeZoneDateTimeConverter();
            var binding = new Binding
            {
                Path = new PropertyPath("UTCDateTime"),
                Source = this,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter,
                ConverterParameter = WorldTimeZone,
                Mode = BindingMode.TwoWay
            };
            // SetBinding replaces any earlier binding on EditValue, which is how a time zone
            // change takes effect.
            SetBinding(EditValueProperty, binding);
        }

        private void CreateDayOfWeekList()
        {
            DayOfWeekList = new List<DayOfWeek>();
            foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
            {
                DayOfWeekList.Add(dayOfWeek);
            }
        }

        private void DayOfWeekbuttonInfo_Click(object sender, RoutedEventArgs e)
        {
            if(!CanModifyDayOfWeek)
                return;

            // Protect against rapidly opening and closing the popup
            if ((DateTime.Now - _lastLostFocusTime).TotalMilliseconds < 100)
                return;

            // Opening only when the popup is closed keeps a second click from re-running the focus
            // change.
            if (!DayOfWeekPopup.IsOpen)
            {
                Focusable = false;    // Move focus away from baseedit to allow keyboard input to dayofweek listbox
                PopUpOpened = true;
            }
        }

        private void DayOfWeekListBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Restores focusability that was removed on opening, and records the time so a click
            // landing right after closing does not reopen the popup.
            Focusable = true;
            PopUpOpened = false;
            _lastLostFocusTime = DateTime.Now;
        }

        private void DayOfWeekPopup_OnOpened(object sender, EventArgs e)
        {
            // Giving the list box focus on open lets the keyboard choose a day, and its later
            // LostFocus is what closes the popup.
            DayOfWeekListBox.Focus();
        }

        #endregion

        #region Event Handling

        private static void OnCanModifyDayOfWeekChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dateTimeDayOfWeekControl = (DateTimeDayOfWeekControl)d;

            if (!(bool)e.NewValue)
                dateTimeDayOfWeekControl.DayOfWeekPopup.Visibility = Visibility.Collapsed;
            else
                dateTimeDayOfWeekControl.DayOfWeekPopup.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Moves DateTime within the week to the chosen weekday. The guard returns when the date
        /// already has that weekday, which also stops the re-assignment at the end from recursing.
        /// </summary>
        private static void OnDayOfWeekChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dateTimeDayOfWeekControl = (DateTimeDayOfWeekControl)d;
            var destinationDayOfWeek = (DayOfWeek)e.NewValue;

            // we do not want to re-process any value, in particular if this is initialization
            if (destinationDayOfWeek == dateTimeDayOfWeekControl.DateTime.DayOfWeek)
                return;   

            var originalDayOfWeek = (DayOfWeek)e.OldValue;
            // The tooltip updates even when the date stays null and is left unchanged.
            dateTimeDayOfWeekControl.ButtonTooltipString = destinationDayOfWeek.ToString();

            // we cannot calculate a correct sourceControlDateTime without a valid DateTime
            //  and we don't want to change the ControlDateTime if its null
            if (dateTimeDayOfWeekControl.AllowNullInput && dateTimeDayOfWeekControl.EditValue == null)
                return;

            // The shift is measured from the previous property value, not from the date's current
            // weekday. For example, with consecutive Monday-based indexes, going from Wednesday to
            // Friday gives +2, so the date moves two days forward.
            var dayDiff = destinationDayOfWeek.ToMondayBasedIndex() - originalDayOfWeek.ToMondayBasedIndex();
            dateTimeDayOfWeekControl.DateTime =
                dateTimeDayOfWeekControl.DateTime.AddDays(dayDiff);

            // Re-syncs DayOfWeek with the actual date. This re-enters the callback, where the
            // guard returns at once.
            dateTimeDayOfWeekControl.DayOfWeek = dateTimeDayOfWeekControl.DateTime.DayOfWeek;
        }

        private static void OnTimeZoneChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DateTimeDayOfWeekControl)d;
            control.SetEditValueBinding();
        }

        #endregion
    }
}
