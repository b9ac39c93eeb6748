/*
 * Holds the per-weekday map colors and an ordered list of week colors for the map options screen,
 * and mirrors them to and from a MapRouteSettings object. The parent sets ViewType and
 * MapRouteSettings and then calls Populate, which pulls every value into this view model's
 * properties; the user edits those properties; Save writes them back into the same
 * MapRouteSettings object. The colors section is hidden for the Execution view type and shown for
 * any other type. Edits inside the WeekColors collection are reported as a WeekColors property
 * change, so code that watches property changes also sees items being added, removed or replaced.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class ColorsMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        #region Fields

        private Color _mondayColor;
        private Color _tuesdayColor;
        private Color _wednesdayColor;
        private Color _thursdayColor;
        private Color _fridayColor;
        private Color _saturdayColor;
        private Color _sundayColor;
        private Visibility _colorsMapOptionsVisibility;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// The setter is public so Populate can replace the whole collection. Because the property
        /// is auto-implemented, replacing the collection raises no WeekColors notification by
        /// itself.
        /// </summary>
        [MapOptionsSetting, SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
	    public ObservableCollection<Color> WeekColors { get; set; }

	    /// <summary>
	    /// Each day color setter skips the notification when the new value equals the stored one,
	    /// so repopulating from unchanged settings raises nothing for that day.
	    /// </summary>
	    [MapOptionsSetting]
        public Color MondayColor
        {
            get { return _mondayColor; }
            set
            {
                if (_mondayColor != value)
                {
                    _mondayColor = value;
                    OnPropertyChanged("MondayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color TuesdayColor
        {
            get { return _tuesdayColor; }
            set
            {
                if (_tuesdayColor != value)
                {
                    _tuesdayColor = value;
                    OnPropertyChanged("TuesdayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color WednesdayColor
        {
            get { return _wednesdayColor; }
            set
            {
                if (_wednesdayColor != value)
                {
                    _wednesdayColor = value;
                    OnPropertyChanged("WednesdayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color ThursdayColor
        {
            get { return _thursdayColor; }
            set
            {
                if (_thursdayColor != value)
                {
                    _thursdayColor = value;
                    OnPropertyChanged("ThursdayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color FridayColor
        {
            get { return _fridayColor; }
            set
            {
                if (_fridayColor != value)
                {
                    _fridayColor = value;
                    OnPropertyChanged("FridayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color SaturdayColor
        {
            get { return _saturdayColor; }
            set
            {
                if (_saturdayColor != value)
                {
                    _saturdayColor = value;
                    OnPropertyChanged("SaturdayColor");
                }
            }
        }

        [MapOptionsSetting]
        public Color SundayColor
        {
            get { return _sundayColor; }
            set
            {
                if (_sundayColor != value)
                {
                    _sundayColor = value;
                    OnPropertyChanged("SundayColor");
                }
            }
        }

        /// <summary>
        /// Unlike the color setters, this setter calls OnPropertyChanged on every assignment, even
        /// when the value is the same.
        /// </summary>
        public System.Windows.Visibility ColorsMapOptionsVisibility
        {
            get { return _colorsMapOptionsVisibility; }
            set
            {
                _colorsMapOptionsVisibility = value;
                OnPropertyChanged("ColorsMapOptionsVisibility");
            }
        }

        /// <summary>
        /// Changing these colors never asks for a logout, so this group can never make the layout's
        /// RequiresLogout true.
        /// </summary>
        public bool RequiresLogout
        {
            get { return false; }
        }    

        public MapOptionsViewType ViewType { get; set; }
        
        public MapRouteSettings MapRouteSettings { get; set; }

        /// <summary>
        /// Populate attaches this handler. Any change to the collection's contents, such as an Add
        /// or a Remove, is reported as a change of the WeekColors property itself.
        /// </summary>
        void WeekColorsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("WeekColors");
        }

        #endregion //Properties

        #region Methods

        #region IMapOptionsChildViewModel Members

        /// <summary>
        /// MapRouteSettings must be set first, or the first read throws a NullReferenceException.
        /// ViewType should also be set first because it decides the visibility: Execution gives
        /// Collapsed, and any other type gives Visible.
        /// </summary>
        public void Populate()
        {
            ColorsMapOptionsVisibility = ViewType == MapOptionsViewType.Execution ? Visibility.Collapsed : Visibility.Visible;
            MondayColor = MapRouteSettings.MondayColor;
            TuesdayColor = MapRouteSettings.TuesdayColor;
            WednesdayColor = MapRouteSettings.WednesdayColor;
            ThursdayColor = MapRouteSettings.ThursdayColor;
            FridayColor = MapRouteSettings.FridayColor;
            SaturdayColor = MapRouteSettings.SaturdayColor;
            SundayColor = MapRouteSettings.SundayColor;
            // Each call builds a fresh collection and fills it item by item from the settings
            // list, keeping the same order.
            WeekColors = new ObservableCollection<Color>();

            MapRouteSettings.WeekColors.ForEach(c =>
                                                    {
                                                        WeekColors.Add(c);
                                                    });

            // The handler is subscribed only after the fill, so the initial Adds raise no
            // WeekColors notifications and only later edits do.
            WeekColors.CollectionChanged += WeekColorsCollectionChanged;
        }

        /// <summary>
        /// Save must follow Populate, because WeekColors is null until then and ToList would throw
        /// an ArgumentNullException. The values go back into the same MapRouteSettings object that
        /// Populate read from, and the week colors are stored as a new list built from the
        /// collection's current contents.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.MondayColor = _mondayColor;
            MapRouteSettings.TuesdayColor = _tuesdayColor;
            MapRouteSettings.WednesdayColor = _wednesdayColor;
            MapRouteSettings.ThursdayColor = _thursdayColor;
            MapRouteSettings.FridayColor = _fridayColor;
            MapRouteSettings.SaturdayColor = _saturdayColor;
            MapRouteSettings.SundayColor = _sundayColor;
            MapRouteSettings.WeekColors = WeekColors.ToList();
        }

        #endregion

        #endregion //Methods
    }
}
