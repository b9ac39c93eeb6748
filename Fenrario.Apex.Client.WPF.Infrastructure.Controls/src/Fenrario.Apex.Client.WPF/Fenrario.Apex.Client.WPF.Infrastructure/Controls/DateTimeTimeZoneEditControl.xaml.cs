/*
 * Provides a DevExpress date editor that shows a UTC value in a chosen world time zone, and a
 * seven-day check box control. UTCDateTime holds the stored UTC value and reaches EditValue
 * through a two-way binding whose converter takes the current WorldTimeZone as its parameter. Each
 * time-zone change therefore rebuilds that binding and shifts the shown DateTime by the difference
 * between the old and new offsets. A button opens a popup of selectable zones, which closes when
 * its list box loses focus; a timestamp from that moment stops the same click from reopening it.
 * DaysOfTheWeekControl binds its day flags to a view model when its DataContext implements the
 * expected interface, and on load it can turn null days into three-state check boxes.
 */
using DevExpress.Xpf.Editors;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using WorldTimeZoneExtensions = Fenrario.Base.TimeZone.WorldTimeZoneExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class DateTimeTimeZoneEditControl : DateEdit
    {
        /// <summary>
        /// Time the zone list box last lost focus; it starts at DateTime.MinValue, so the first
        /// button click always passes the 100 ms check in buttonInfo_Click.
        /// </summary>
        private DateTime _lastLostFocusTime;
        /// <summary>
        /// Chooses the converter in SetEditValueBinding; only the parameterised constructor sets
        /// it, and it does so before InitializeControl because the binding is built there and is
        /// rebuilt later only on a time-zone change.
        /// </summary>
        private bool _timeOfDayMode;

        #region Dependency Properties

        /// <summary>
        /// Default is UTC, which CreateTimeZoneList leaves out of the selectable list; WPF calls
        /// OnTimeZoneChanged only on an actual change, so the default never triggers it and the
        /// first binding uses UTC as its converter parameter.
        /// </summary>
        public static readonly DependencyProperty WorldTimeZoneProperty = DependencyProperty.Register(
           "WorldTimeZone",
           typeof(WorldTimeZone),
           typeof(DateTimeTimeZoneEditControl),
           new UIPropertyMetadata(
               WorldTimeZone.UTC,
               OnTimeZoneChanged));

        /// <summary>
        /// The stored UTC value; it binds two-way by default with PropertyChanged updates, so a
        /// value converted back from EditValue reaches the bound source at once.
        /// </summary>
        public static readonly DependencyProperty UTCDateTimeProperty = DependencyProperty.Register(
            "UTCDateTime",
            typeof(DateTime?),
            typeof(DateTimeTimeZoneEditControl),
            new FrameworkPropertyMetadata(null){ BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged});

        /// <summary>
        /// Tooltip text for the zone button; it stays empty until OnTimeZoneChanged fills it from
        /// the new zone's description.
        /// </summary>
        public static readonly DependencyProperty ButtonTooltipStringProperty = DependencyProperty.Register(
            "ButtonTooltipString",
            typeof(string),
            typeof(DateTimeTimeZoneEditControl),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// When false, buttonInfo_Click does not open the zone popup.
        /// </summary>
        public static readonly DependencyProperty CanModifyTimeZoneProperty = DependencyProperty.Register(
            "CanModifyTimeZone",
            typeof (bool),
            typeof (DateTimeTimeZoneEditControl),
            new UIPropertyMetadata(true, OnCanModifyTimeZoneChanged));

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public DateTimeTimeZoneEditControl()
        {
            InitializeControl();
        }

        /// <summary>
        /// Constructor with time of day for an option to leave out the date information
        /// </summary>
        /// <param name="timeOfDayMode">indicates to only leave time information</param>
        public DateTimeTimeZoneEditControl(bool timeOfDayMode = false)
        {
            _timeOfDayMode = timeOfDayMode;
            InitializeControl();
        }

        #endregion

        #region Properties

        public WorldTimeZone WorldTimeZone
        {
            get { return (WorldTimeZone)GetValue(WorldTimeZoneProperty); }
            set { base.SetValue(WorldTimeZoneProperty, value); }
        }

        public DateTime? UTCDateTime
        {
            get { return (DateTime?)GetValue(UTCDateTimeProperty); }
            set { base.SetValue(UTCDateTimeProperty, value); }
        }

        public string ButtonTooltipString
        {
            get { return (string)GetValue(ButtonTooltipStringProperty); }
            set { base.SetValue(ButtonTooltipStringProperty, value); }
        }

        public bool CanModifyTimeZone
        {
            get { return (bool)GetValue(CanModifyTimeZoneProperty); }
            set { base.SetValue(CanModifyTimeZoneProperty, value); }
        }

        public Binding EditValueBinding { get; private set; }

        public List<WorldTimeZone> TimeZoneList { get; private set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Order matters: the zone list is filled before InitializeComponent because TimeZoneList
        /// raises no change notification, the mask is assigned in code after the XAML has loaded,
        /// and the EditValue binding is created last.
        /// </summary>
        private void InitializeControl()
        {
            CreateTimeZoneList();
            InitializeComponent();
            Mask = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.DateTimeTimeZoneEditControl.DateTimeFormat;
            // The mask also formats the value while it is only being displayed.
            MaskUseAsDisplayFormat = true;
            SetEditValueBinding();
        }

        /// <summary>
        /// Builds a new two-way binding from this control's UTCDateTime to EditValue.
        /// ConverterParameter is a snapshot of WorldTimeZone taken here, so the binding has to be
        /// recreated whenever the zone changes; SetBinding replaces the previous binding.
        /// </summary>
        private void SetEditValueBinding()
        {
            // Time-of-day mode swaps in the subclass converter; both converters are used through
            // the UTCToTimeZoneDateTimeConverter type.
            UTCToTimeZoneDateTimeConverter converter = _timeOfDayMode
                ? new UTCToTimeZoneTimeOfDayConverter()
                : new UTCToTimeZoneDateTimeConverter();

            Binding timeZoneBinding = new Binding
            {
                Path = new PropertyPath("UTCDateTime"),
                Source = this,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter,
                ConverterParameter = WorldTimeZone,
                Mode = BindingMode.TwoWay
            };

            SetBinding(EditValueProperty, timeZoneBinding);
        }

        /// <summary>
        /// Builds the zones offered in the popup, ordered from the largest first-rule offset to the
        /// smallest.
        /// </summary>
        private void CreateTimeZoneList()
        {
            TimeZoneList = new List<WorldTimeZone>();

            foreach (WorldTimeZone tz in Enum.GetValues(typeof (WorldTimeZone)))
            {
                // UTC is never offered, which matches OnTimeZoneChanged ignoring a switch to UTC.
                if (tz.CompareTo(WorldTimeZone.UTC) == 0)
                    continue;

                // Only US zones are listed when a region context exists and its business unit
                // turns international zones off; with no context, every zone except UTC is listed.
                if (SingleRegionContext.Current != null && !SingleRegionContext.Current.BusinessUnit.DisplayInternationalTimeZones)
                {
                    if (tz.GetAttributes().IsUSTimeZone)
                    {
                        TimeZoneList.Add(tz);
                    }
                }
                else
                {
                    TimeZoneList.Add(tz);
                }
            }
            
            // An ascending sort by first-rule offset followed by Reverse gives descending order:
            // offsets -5 h and -8 h sort to -8, -5 and end as -5, -8. List.Sort is unstable, so
            // zones that compare equal, including any with no rules, have no guaranteed relative
            // order.
            TimeZoneList.Sort(CompareTimeZonesByOffsets);
            TimeZoneList.Reverse();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Opens the popup only if modification is allowed, the popup is closed, and at least 100
        /// ms have passed since the list box lost focus. A click that takes focus from the open
        /// list box closes the popup in TimeZoneListBox_LostFocus just before this handler runs,
        /// and the time check stops that same click from reopening it.
        /// </summary>
        private void buttonInfo_Click(object sender, RoutedEventArgs e)
        {
            if (CanModifyTimeZone)
            {
                if ((DateTime.Now - _lastLostFocusTime).TotalMilliseconds >= 100 && !TimeZonePopup.IsOpen)
                {
                    // The editor is made unfocusable while the popup is open;
                    // TimeZoneListBox_LostFocus sets it back.
                    Focusable = false;
                    TimeZonePopup.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Any loss of focus by the list box closes the popup and restores focusability. It also
        /// records the time used by the 100 ms check in buttonInfo_Click.
        /// </summary>
        private void TimeZoneListBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Focusable = true;
            TimeZonePopup.IsOpen = false;
            _lastLostFocusTime = DateTime.Now;
        }

        /// <summary>
        /// Moving focus into the list box on open is what lets its LostFocus close the popup later.
        /// </summary>
        private void TimeZonePopup_Opened(object sender, EventArgs e)
        {
            TimeZoneListBox.Focus();
        }

        #endregion

        #region Private statics

        /// <summary>
        /// Compares only the first rule's Offset of each zone; if either zone has no rules, the two
        /// are treated as equal (0).
        /// </summary>
        private static int CompareTimeZonesByOffsets(WorldTimeZone tz1, WorldTimeZone tz2)
        {
            List<WorldTimeZoneExtensions.Rules> rules1 = tz1.GetAttributes().Rules;
            List<WorldTimeZoneExtensions.Rules> rules2 = tz2.GetAttributes().Rules;

            if (rules1.Count > 0 && rules2.Count > 0)
            {
                return rules1[0].Offset.CompareTo(rules2[0].Offset);
            }
            return 0;
        }

        private static void OnCanModifyTimeZoneChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dtz = (DateTimeTimeZoneEditControl) d;
        }

        /// <summary>
        /// Runs on every WorldTimeZone change. The old zone's offset is read for the current
        /// DateTime before the binding is rebuilt with the new zone as converter parameter. Then,
        /// unless the value is an allowed null, DateTime is shifted by the old offset minus the new
        /// one.
        /// </summary>
        private static void OnTimeZoneChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateTimeTimeZoneEditControl dtz = (DateTimeTimeZoneEditControl) d;
            WorldTimeZone oldTimeZone = (WorldTimeZone) e.OldValue;
            WorldTimeZone newTimeZone = (WorldTimeZone) e.NewValue;

            // should not be here but just in case
            if (newTimeZone.CompareTo(WorldTimeZone.UTC) == 0)
                return;

            // The transition dates returned by GetOffsetFor are not used. A switch to UTC has
            // already returned above, so it also skips the rebinding and the tooltip update.
            DateTime transitionOut, transitionBack;
            TimeSpan oldTimeZoneOffset = oldTimeZone.GetOffsetFor(dtz.DateTime, out transitionOut, out transitionBack);
            dtz.SetEditValueBinding();
            dtz.ButtonTooltipString = newTimeZone.GetAttributes().Description;

            // avoids a possible exception caused by trying to modify a non-existing date (eg. 3/12/2014 12am from PST to EST)
            // result if an attempt to set the new date is made, can be an out of bounds exception
            if (dtz.AllowNullInput && dtz.EditValue == null)
                return;

            TimeSpan newTimeZoneOffset = newTimeZone.GetOffsetFor(dtz.DateTime, out transitionOut, out transitionBack);
            // Example: an old offset of -8 h and a new offset of -5 h give tsDiff = -8 - (-5) = -3
            // h, so a DateTime of 12:00 becomes 09:00.
            TimeSpan tsDiff = oldTimeZoneOffset - newTimeZoneOffset;

            dtz.DateTime = dtz.DateTime.Add(tsDiff);
        }

        #endregion
    }

    public partial class DaysOfTheWeekControl : UserControl
    {
        public static readonly DependencyProperty AllowsNoneProperty =
            DependencyProperty.Register("AllowsNone", typeof(bool), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty MondayCheckedProperty =
            DependencyProperty.Register("MondayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty TuesdayCheckedProperty =
            DependencyProperty.Register("TuesdayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty WednesdayCheckedProperty =
            DependencyProperty.Register("WednesdayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ThursdayCheckedProperty =
            DependencyProperty.Register("ThursdayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FridayCheckedProperty =
            DependencyProperty.Register("FridayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SaturdayCheckedProperty =
            DependencyProperty.Register("SaturdayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SundayCheckedProperty =
            DependencyProperty.Register("SundayChecked", typeof(bool?), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        /// <summary>
        /// When true, DaysOfTheWeekControl_Loaded makes each day that is null into a three-state
        /// check box.
        /// </summary>
        public static readonly DependencyProperty TriStateEnabledProperty =
            DependencyProperty.Register("TriStateEnabled", typeof(bool), typeof(DaysOfTheWeekControl), new UIPropertyMetadata(null));

        public DaysOfTheWeekControl()
        {
            InitializeComponent();

            // Set as a local value, so it overrides the registered default; a value set afterwards
            // from markup or a binding replaces it.
            Orientation = Orientation.Vertical;

            DataContextChanged += DaysOfTheWeekControl_DataContextChanged;
            Loaded += DaysOfTheWeekControl_Loaded;
        }


        public bool AllowsNone
        {
            get { return (bool)GetValue(AllowsNoneProperty); }
            set { SetValue(AllowsNoneProperty, value); }
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public bool? MondayChecked
        {
            get { return (bool?)GetValue(MondayCheckedProperty); }
            set { SetValue(MondayCheckedProperty, value); }
        }

        public bool? TuesdayChecked
        {
            get { return (bool?)GetValue(TuesdayCheckedProperty); }
            set { SetValue(TuesdayCheckedProperty, value); }
        }

        public bool? WednesdayChecked
        {
            get { return (bool?)GetValue(WednesdayCheckedProperty); }
            set { SetValue(WednesdayCheckedProperty, value); }
        }

        public bool? ThursdayChecked
        {
            get { return (bool?)GetValue(ThursdayCheckedProperty); }
            set { SetValue(ThursdayCheckedProperty, value); }
        }

        public bool? FridayChecked
        {
            get { return (bool?)GetValue(FridayCheckedProperty); }
            set { SetValue(FridayCheckedProperty, value); }
        }

        public bool? SaturdayChecked
        {
            get { return (bool?)GetValue(SaturdayCheckedProperty); }
            set { SetValue(SaturdayCheckedProperty, value); }
        }

        public bool? SundayChecked
        {
            get { return (bool?)GetValue(SundayCheckedProperty); }
            set { SetValue(SundayCheckedProperty, value); }
        }

        public bool TriStateEnabled
        {
            get { return (bool)GetValue(TriStateEnabledProperty); }
            set { SetValue(TriStateEnabledProperty, value); }
        }
        
        /// <summary>
        /// Binds each day flag two-way to the view model property of the same name, so the view
        /// model is expected to expose MondayChecked through SundayChecked. If the new DataContext
        /// is not an IDaysOfTheWeekViewModel, the earlier bindings are left unchanged.
        /// </summary>
        private void DaysOfTheWeekControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null && DataContext is Interfaces.IDaysOfTheWeekViewModel)
            {
                var viewModel = DataContext as Interfaces.IDaysOfTheWeekViewModel;

                CreateBinding("MondayChecked", DaysOfTheWeekControl.MondayCheckedProperty, viewModel);
                CreateBinding("TuesdayChecked", DaysOfTheWeekControl.TuesdayCheckedProperty, viewModel);
                CreateBinding("WednesdayChecked", DaysOfTheWeekControl.WednesdayCheckedProperty, viewModel);
                CreateBinding("ThursdayChecked", DaysOfTheWeekControl.ThursdayCheckedProperty, viewModel);
                CreateBinding("FridayChecked", DaysOfTheWeekControl.FridayCheckedProperty, viewModel);
                CreateBinding("SaturdayChecked", DaysOfTheWeekControl.SaturdayCheckedProperty, viewModel);
                CreateBinding("SundayChecked", DaysOfTheWeekControl.SundayCheckedProperty, viewModel);
            }
        }

        /// <summary>
        /// SetBinding replaces any existing binding on the property, so repeated DataContext
        /// changes do not stack bindings.
        /// </summary>
        private void CreateBinding(string propertyPath, DependencyProperty dependencyProperty, Interfaces.IDaysOfTheWeekViewModel viewModel)
        {
            Binding binding = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath(propertyPath),
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Mode = BindingMode.TwoWay
            };

            SetBinding(dependencyProperty, binding);
        }

        /// <summary>
        /// A check box becomes three-state only if its day is null at load time: a null
        /// MondayChecked gives IsThreeState true, while true or false gives false. This runs on
        /// each Loaded event and does not follow later value changes.
        /// </summary>
        private void DaysOfTheWeekControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!TriStateEnabled)
                return;

            MondayCheckEdit.IsThreeState = !MondayChecked.HasValue;
            TuesdayCheckEdit.IsThreeState = !TuesdayChecked.HasValue;
            WednesdayCheckEdit.IsThreeState = !WednesdayChecked.HasValue;
            ThursdayCheckEdit.IsThreeState = !ThursdayChecked.HasValue;
            FridayCheckEdit.IsThreeState = !FridayChecked.HasValue;
            SaturdayCheckEdit.IsThreeState = !SaturdayChecked.HasValue;
            SundayCheckEdit.IsThreeState = !SundayChecked.HasValue;
        }
    }
}
