using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for TimeZoneControl.xaml
    /// </summary>
    public partial class TimeZoneControl : DevExpress.Xpf.Editors.ComboBoxEdit
    {
        private List<WorldTimeZone> _allTimeZones;    

        public static readonly DependencyProperty DefaultTimeZoneProperty = DependencyProperty.Register("DefaultTimeZone", typeof(WorldTimeZone), typeof(TimeZoneControl),
                                                                                              new PropertyMetadata(WorldTimeZone.EasternTimeUSCanada));
        /// <summary>
        /// Gets/sets the default time zone to use when no time zone is selected and the control is being initialized. By default EST is used.
        /// </summary>
        public WorldTimeZone DefaultTimeZone
        {
            get { return (WorldTimeZone)GetValue(DefaultTimeZoneProperty); }
            set { SetValue(DefaultTimeZoneProperty, value); }
        }

        public static readonly DependencyProperty DisplayInternationalTimeZonesProperty = DependencyProperty.Register("DisplayInternationalTimeZones", typeof(bool), typeof(TimeZoneControl),
                                                                                          new PropertyMetadata(false, new PropertyChangedCallback(OnDisplayInternationalTimeZonesChanged)));
        /// <summary>
        /// If true, the time zone selector will display all of the international and US time zone options. Default is false, only US time zones are displayed.
        /// </summary>
        public bool DisplayInternationalTimeZones
        {
            get { return (bool)GetValue(DisplayInternationalTimeZonesProperty); }
            set { SetValue(DisplayInternationalTimeZonesProperty, value); }
        }

        public TimeZoneControl()
        {
            InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The designer builds no list; at runtime the list is built once the control is
            // initialized.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                LoadTimeZones(DisplayInternationalTimeZones);
            }
        }

        /// <summary>
        /// Loads the time zones from the Enum, only the US ones unless international time zones are requested. Stores them as the items of the ComboBox, 
        /// sorted by their offset values in a descending order.
        /// </summary>
        private void LoadTimeZones(bool loadInternationTimeZones)
        {
            _allTimeZones = new List<WorldTimeZone>();

            foreach (WorldTimeZone e in Enum.GetValues(typeof (WorldTimeZone)))
            {
                // UTC is never offered, even when international zones are requested.
                if (e.CompareTo(WorldTimeZone.UTC) != 0)
                {
                    if (!loadInternationTimeZones)
                    {
                        if (e.GetAttributes().IsUSTimeZone)
                        {
                            _allTimeZones.Add(e);
                        }
                    }
                    else
                    {
                        _allTimeZones.Add(e);
                    }
                }    
            }

            // Sorted ascending by first-rule offset, then reversed. List.Sort is unstable, so
            // zones with equal offsets have no guaranteed order.
            _allTimeZones.Sort(CompareTimeZonesByOffsets);
            // We want descending
            _allTimeZones.Reverse();

            // Keeps the current selection if it is still listed. Otherwise it uses DefaultTimeZone
            // if present, or the first zone; with an empty list the selection is null.
            if (this.SelectedItem == null || !_allTimeZones.Contains((WorldTimeZone)this.SelectedItem))
            {
                SelectedItem = _allTimeZones.Contains(DefaultTimeZone) ? DefaultTimeZone : _allTimeZones.FirstOrDefault();
            }
            ItemsSource = _allTimeZones;
        }

        /// <summary>
        /// A zone with no rules compares equal to every other zone, so its sorted position is not
        /// driven by offset.
        /// </summary>
        private static int CompareTimeZonesByOffsets(WorldTimeZone tz1, WorldTimeZone tz2)
        {
            List<WorldTimeZoneExtensions.Rules> offsets1 = tz1.GetAttributes().Rules;
            List<WorldTimeZoneExtensions.Rules> offsets2 = tz2.GetAttributes().Rules;
            if (offsets1.Count > 0 && offsets2.Count > 0)
            {
                return offsets1[0].Offset.CompareTo(offsets2[0].Offset);
            }

            return 0;
        }

        /// <summary>
        /// Rebuilds the list when the flag changes. The selection survives only if the zone is
        /// still listed.
        /// </summary>
        private static void OnDisplayInternationalTimeZonesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                (d as TimeZoneControl).LoadTimeZones((bool)e.NewValue);
            }
        }
    }
}
