/*
 * Popup date editor whose popup list holds preset relative dates, relative dates added by the
 * caller, and two embedded DateEdit pickers: one for a day and one for date and time. Choosing a
 * list item, or changing or closing an embedded editor, sets EditValue. It also switches this
 * control between three modes: a short-date "d" mask, an invariant-culture "g" date-time mask, or
 * a read-only unmasked mode for RelativeDateTime values. The mask setups write CompareByDate, and
 * loading or an EditValue change reads it back, so it records which DateTime mask is in effect.
 * EditValue changes are copied into the embedded editors while their change handlers are detached.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;

#endregion


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for RelativdDatePicker.xaml
    /// </summary>
    public partial class RelativeDatePicker : PopupBaseEdit
    {
        /// <summary>
        /// Embedded date-and-time editor; AvailableDates offers it as a popup list item only when
        /// DatesOnly is false.
        /// </summary>
        private DateEdit _timeDateEdit;
        /// <summary>
        /// Embedded day editor, always offered in the popup list; values taken from it are cut to
        /// midnight.
        /// </summary>
        private DateEdit _dayDateEdit;
        /// <summary>
        /// Copy of RelativeDateTime.AllRelativeDateTimes taken once here; it is listed first when
        /// ShowDefaults is true.
        /// </summary>
        private ObservableCollection<RelativeDateTime> _defaults;
        private List<RelativeDateTime> _relateDateTimes;

        public RelativeDatePicker()
        {
            InitializeComponent();
            this.AllowNullInput = false;
            this._defaults = new ObservableCollection<RelativeDateTime>(RelativeDateTime.AllRelativeDateTimes.ToArray());
            this._relateDateTimes = new List<RelativeDateTime>();
            this.ShowDefaults = true;
            
            this._dayDateEdit = new DateEdit
                                       {
                                           IsTextEditable = false,
                                           Mask = "d",
                                           MaskUseAsDisplayFormat = true,
                                       };
            this._dayDateEdit.EditValueChanged += this.DateEdit_EditValueChanged;
            this._dayDateEdit.PopupClosed += this.DateEdit_PopupClosed;
            this._dayDateEdit.AllowNullInput = false;

            this._timeDateEdit = new DateEdit
                              {
                                  IsTextEditable = false,
                                  Mask = "g",
                                  MaskCulture = System.Globalization.CultureInfo.InvariantCulture,
                                  MaskUseAsDisplayFormat = true,
                              };
            // DatesOnly is read as it stands when the constructor runs; later changes to it do not
            // attach or detach these handlers.
            if (this.DatesOnly== false)
            {
                this._timeDateEdit.EditValueChanged += this.DateEdit_EditValueChanged;
                this._timeDateEdit.PopupClosed += this.DateEdit_PopupClosed;
                this._timeDateEdit.AllowNullInput = false;
            }
        }

        /// <summary>
        /// Add an additional realtive datetime option to the list
        /// </summary>
        /// <param name="dateTime"></param>
        public void AddRelativeDate(RelativeDateTime dateTime)
        {
            if (this._relateDateTimes == null)
            {
                this._relateDateTimes = new List<RelativeDateTime>();
            }
            // ConvertToUtc is copied when the item is added, so changing it later leaves items
            // already in the list unchanged.
            dateTime.ConvertToUtc = this.ConvertToUtc;
            this._relateDateTimes.Add(dateTime);
        }

        /// <summary>
        /// Gets or sets show defaults
        /// </summary>
        public bool ShowDefaults { get; set; }
        /// <summary>
        /// Return additional relative datetimes
        /// </summary>
        public ObservableCollectionEx<object> AvailableDates
        {
            // A new collection is built on every read, in this order: defaults, added relative
            // dates, day editor, then time editor. The list mixes RelativeDateTime and DateEdit
            // items, which ListBox_SelectionChanged tells apart by type.
            get
            {
                var items = new ObservableCollectionEx<object>();
                
                if (this.ShowDefaults)
                {
                    items.AddRange(this._defaults, false);
                }

                items.AddRange(this._relateDateTimes, false);
                items.Add(this._dayDateEdit);

                if (DatesOnly == false)
                {
                    items.Add(this._timeDateEdit);
                }

                return items;
            }
        }

        /// <summary>
        /// Editable short-date mode; setting CompareByDate true makes later loads and DateTime
        /// changes keep this mask.
        /// </summary>
        private void SetupDateMask()
        {
            this.Mask = "d";
            this.MaskType = MaskType.DateTimeAdvancingCaret;
            this.MaskUseAsDisplayFormat = true;
            this.IsTextEditable = true;
            this.CompareByDate = true;
        }

        /// <summary>
        /// Editable date-time mode; the invariant culture fixes the "g" pattern, and setting
        /// CompareByDate false lets later DateTime values keep it unless DatesOnly is true.
        /// </summary>
        private void SetupDateTimeMask()
        {
            this.Mask = "g";
            this.MaskCulture = System.Globalization.CultureInfo.InvariantCulture;
            this.MaskType = MaskType.DateTimeAdvancingCaret;
            this.MaskUseAsDisplayFormat = true;
            this.IsTextEditable = true;
            this.CompareByDate = false;
        }

        /// <summary>
        /// Read-only mode for a RelativeDateTime value, which is not a date pattern; CompareByDate
        /// true sends a later plain DateTime back to the "d" mask.
        /// </summary>
        private void SetupRelativeDateTimeMask()
        {
            this.Mask = string.Empty; 
            this.MaskType = MaskType.None;
            this.MaskUseAsDisplayFormat = false;
            this.IsTextEditable = false;
            this.CompareByDate = true;
        }

        #region EventHandlers

        /// <summary>
        /// Clears the value and the mask but leaves CompareByDate unchanged, so the next DateTime
        /// value returns to the earlier date or date-time mask.
        /// </summary>
        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            this.EditValue = null;
            this.Mask = string.Empty;
            this.MaskType = MaskType.None;
            this.MaskUseAsDisplayFormat = false;
            this.IsTextEditable = false;
        }

        /// <summary>
        /// If user set the date to be null, set it to today
        /// </summary>
        private void RelativeDatePicker_Loaded(object sender,RoutedEventArgs e)
        {
            // With no value, the value becomes today's UTC date at midnight. A RelativeDateTime
            // value is swapped for whatever RelativeDateTime.GetDateTimeDisplay returns, after
            // switching to relative mode.
            if(EditValue==null && this.AllowNullInput==false)
            {
                this.CompareByDate = true;
                this.EditValue = DateTime.UtcNow.Date;
            }
            else if(this.EditValue is RelativeDateTime)
            {
                this.SetupRelativeDateTimeMask();
                this.EditValue = RelativeDateTime.GetDateTimeDisplay(this.EditValue as RelativeDateTime);
            }
            else if (this.EditValue != null)
            {
                // For example, a DateTime value with DatesOnly and CompareByDate both false gets
                // "g"; if either is true it gets "d".
                if (this.DatesOnly || this.CompareByDate)
                {
                    this.SetupDateMask();
                }
                else
                {
                    this.SetupDateTimeMask();
                }
            }
            this.UpdateLayout();
        }

        /// <summary>
        /// Writing the embedded editors would otherwise re-enter DateEdit_EditValueChanged, which
        /// rewrites EditValue (the day path cutting it to midnight) and closes the popup.
        /// </summary>
        private void RelativeDatePicker_EditValueChanged(object sender,EditValueChangedEventArgs e)
        {
            //remove the eventhandler then reset it at end
            this._timeDateEdit.EditValueChanged -= this.DateEdit_EditValueChanged;
            this._dayDateEdit.EditValueChanged -= this.DateEdit_EditValueChanged; 
            if (this.EditValue is RelativeDateTime)
            {
                this.SetupRelativeDateTimeMask();
                // A relative value resets both editors to today's UTC date at midnight.
                this._timeDateEdit.EditValue = DateTime.UtcNow.Date;
                this._dayDateEdit.EditValue = DateTime.UtcNow.Date;
            }
            else if (this.EditValue is DateTime)
            {
                var dtVal = (DateTime) this.EditValue;
                // Each editor is written only when it is null or differs from the new value; the
                // day editor also receives the time part.
                if (this._timeDateEdit.EditValue == null || (DateTime) this._timeDateEdit.EditValue != dtVal)
                {
                    this._timeDateEdit.EditValue = dtVal;
                }
                if (this._dayDateEdit.EditValue == null || (DateTime) this._dayDateEdit.EditValue != dtVal)
                {
                    this._dayDateEdit.EditValue = dtVal;
                }
                if (this.DatesOnly || this.CompareByDate)
                {
                    this.SetupDateMask();
                }
                else
                {
                    this.SetupDateTimeMask();
                }
            }
            // Both handlers are re-attached here, whatever DatesOnly was during construction.
            this._timeDateEdit.EditValueChanged += this.DateEdit_EditValueChanged;
            this._dayDateEdit.EditValueChanged += this.DateEdit_EditValueChanged;

        }

        /// <summary>
        /// The sender is cast without a check, so this expects a ListBox. A RelativeDateTime item
        /// becomes EditValue itself, not a date; a DateEdit item passes on its current value. The
        /// popup closes in every case, including items of neither type.
        /// </summary>
        private void ListBox_SelectionChanged(object sender,SelectionChangedEventArgs e)
        {
            var item = sender as ListBox;
            if(item.SelectedItem is RelativeDateTime)
            {
                this.SetupRelativeDateTimeMask();
                this.EditValue = item.SelectedItem;
                ToolTip = (EditValue as RelativeDateTime).DisplayString;
            }
            else if(item.SelectedItem is DateEdit)
            {
                var x = item.SelectedItem as DateEdit;
                // Mask choice is by reference; any other DateEdit changes the value but not the
                // mask.
                if(item.SelectedItem == this._timeDateEdit)
                {
                    this.SetupDateTimeMask();
                }
                else if(item.SelectedItem == this._dayDateEdit)
                {
                    this.SetupDateMask();
                }
                this.EditValue = x.EditValue;
                ToolTip = x.DisplayText;
            }
            this.ClosePopup();
            this.Focus();
        }

        /// <summary>
        /// new DateTime(dt.Ticks) keeps the ticks but gives Kind Unspecified, so a Utc or Local
        /// kind is dropped. The time path casts NewValue directly, so a null throws; the day path
        /// skips null.
        /// </summary>
        private void DateEdit_EditValueChanged(object sender,EditValueChangedEventArgs e)
        {
            if(sender == this._timeDateEdit)
            {
                this.SetupDateTimeMask();
                var dt = (DateTime)e.NewValue;
                var newDate = new DateTime(dt.Ticks);
                this.EditValue = newDate;
                ToolTip = newDate.ToShortTimeString();
                
            }
            else if(sender == this._dayDateEdit)
            {
                this.SetupDateMask();
                if(e.NewValue !=null)
                {
                    var dt = (DateTime) e.NewValue;
                    // For example, a value at 14:30 becomes 00:00 of the same day.
                    var newDate = new DateTime(dt.Ticks).Date;
                    this.EditValue = newDate;
                    ToolTip = newDate.ToShortDateString();
                }
               
            }
            this.ClosePopup();
            this.Focus();
        }

        /// <summary>
        /// Same conversions as DateEdit_EditValueChanged, but they read the editor's current value,
        /// so closing its popup reapplies that value even when no change was reported.
        /// </summary>
        private void DateEdit_PopupClosed(object sender,ClosePopupEventArgs e)
        {
            if (sender == this._timeDateEdit)
            {
                this.SetupDateTimeMask();
                var dt = (DateTime) this._timeDateEdit.EditValue;
                this.EditValue = new DateTime(dt.Ticks);
            }
            else if (sender == this._dayDateEdit)
            {
                this.SetupDateMask();
                if (this._dayDateEdit.EditValue != null)
                {
                    var dt = (DateTime) this._dayDateEdit.EditValue;
                    this.EditValue = new DateTime(dt.Ticks).Date;
                }
            }
            this.ClosePopup();
            this.Focus();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Defaults to true and is read only by AddRelativeDate.
        /// </summary>
        public bool ConvertToUtc
        {
            get { return (bool) this.GetValue(ConvertToUtcProperty); }
            set { this.SetValue(ConvertToUtcProperty, value); }
        }
        /// <summary>
        /// Defaults to false; the mask setup methods overwrite it.
        /// </summary>
        public bool CompareByDate
        {
            get { return (bool) this.GetValue(CompareByDateProperty); }
            set { this.SetValue(CompareByDateProperty, value); }
        }
        /// <summary>
        /// Defaults to false; when true, the time editor is left out of AvailableDates and DateTime
        /// values take the "d" mask.
        /// </summary>
        public bool DatesOnly
        {
            get { return (bool) GetValue(DatesOnlyProperty); }
            set { SetValue(DatesOnlyProperty, value); }
        }

        public static readonly DependencyProperty ConvertToUtcProperty =
            DependencyProperty.Register("ConvertToUtc", typeof(bool), typeof(RelativeDatePicker), new PropertyMetadata(true));

        public static readonly DependencyProperty CompareByDateProperty =
            DependencyProperty.Register("CompareByDate", typeof(bool), typeof(RelativeDatePicker));

        public static readonly DependencyProperty DatesOnlyProperty =
            DependencyProperty.Register("DatesOnly", typeof(bool), typeof(RelativeDatePicker), new UIPropertyMetadata());

        #endregion
    }
}
