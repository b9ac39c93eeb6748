/*
 * Edits the map settings that belong to no group: the cell set selector, restricted streets,
 * scrolling mode, all depots and service locations. Populate loads the five flags from the
 * assigned MapRouteSettings and uses ViewType to decide which of three checkboxes are shown. Save
 * writes the five backing fields back. ViewType must be set before Populate, as both parent
 * layouts do.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class UngroupedMapOptionsViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        private bool _openRouteMapInScrollingMode;
        private bool _showCellSetSelector;
        private bool _showRestrictedStreets;
        private bool _showAllDepots;
        private bool _showServiceLocations;

        public void Populate()
        {
            ShowCellSetSelector = MapRouteSettings.ShowCellSetSelector;
            ShowRestrictedStreets = MapRouteSettings.ShowRestrictedStreets;
            OpenRouteMapInScrollingMode = MapRouteSettings.OpenRouteMapInScrollingMode;
            ShowAllDepots = MapRouteSettings.ShowAllDepots;
            ShowServiceLocations = MapRouteSettings.ShowServiceLocations;

            // This reads as "RouteView contains every bit of ViewType", the reverse of
            // ViewType.HasFlag(RouteView). The checkbox is Visible when ViewType equals RouteView
            // or holds only bits that RouteView has. It is also Visible when ViewType is zero,
            // since HasFlag of zero is always true. Any bit in ViewType outside RouteView
            // collapses it.
            OpenRouteMapInScrollingModeCheckBoxVisibility = MapOptionsViewType.RouteView.HasFlag(ViewType) ? Visibility.Visible : Visibility.Collapsed;
            // The same subset test is applied against TerritoryView here and against Details on
            // the next line, so a zero ViewType shows both of these checkboxes as well.
            ShowAllDepotsCheckBoxVisibility = MapOptionsViewType.TerritoryView.HasFlag(ViewType) ? Visibility.Visible : Visibility.Collapsed;
            ShowServiceLocationsCheckBoxVisibility = MapOptionsViewType.Details.HasFlag(ViewType) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Only the five flags are saved. The three visibility values are display state, recomputed
        /// on each Populate.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.ShowCellSetSelector = _showCellSetSelector;
            MapRouteSettings.ShowRestrictedStreets = _showRestrictedStreets;
            MapRouteSettings.OpenRouteMapInScrollingMode = _openRouteMapInScrollingMode;
            MapRouteSettings.ShowAllDepots = _showAllDepots;
            MapRouteSettings.ShowServiceLocations = _showServiceLocations;
        }

        /// <summary>
        /// Unchanged assignments raise no PropertyChanged, and the other four settings use the same
        /// guard.
        /// </summary>
        [MapOptionsSetting]
        public bool ShowCellSetSelector
        {
            get { return _showCellSetSelector; }
            set
            {
                if (_showCellSetSelector != value)
                {
                    _showCellSetSelector = value;
                    OnPropertyChanged(nameof(ShowCellSetSelector));
                }
            }
        }
        [MapOptionsSetting]
        public bool OpenRouteMapInScrollingMode
        {
            get { return _openRouteMapInScrollingMode; }
            set
            {
                if (_openRouteMapInScrollingMode != value)
                {
                    _openRouteMapInScrollingMode = value;
                    OnPropertyChanged(nameof(OpenRouteMapInScrollingMode));
                }
            }
        }

        [MapOptionsSetting]
        public bool ShowAllDepots
        {
            get { return _showAllDepots; }
            set
            {
                if (_showAllDepots != value)
                {
                    _showAllDepots = value;
                    OnPropertyChanged(nameof(ShowAllDepots));
                }
            }
        }
        [MapOptionsSetting]
        public bool ShowServiceLocations
        {
            get { return _showServiceLocations; }
            set
            {
                if (_showServiceLocations != value)
                {
                    _showServiceLocations = value;
                    OnPropertyChanged(nameof(ShowServiceLocations));
                }
            }
        }

        private Visibility _openRouteMapInScrollingModeCheckBoxVisibility;

        /// <summary>
        /// Unlike the settings, the visibility setters raise PropertyChanged on every assignment,
        /// including when Populate reassigns the same value.
        /// </summary>
        public Visibility OpenRouteMapInScrollingModeCheckBoxVisibility
        {
            get { return _openRouteMapInScrollingModeCheckBoxVisibility; }
            set
            {
                _openRouteMapInScrollingModeCheckBoxVisibility = value;
                OnPropertyChanged(nameof(OpenRouteMapInScrollingModeCheckBoxVisibility));
            }
        }


        private Visibility _showServiceLocationsCheckBoxVisibility;
        public Visibility ShowServiceLocationsCheckBoxVisibility
        {
            get { return _showServiceLocationsCheckBoxVisibility; }
            set
            {
                _showServiceLocationsCheckBoxVisibility = value;
                OnPropertyChanged(nameof(ShowServiceLocationsCheckBoxVisibility));
            }
        }

        private Visibility _showAllDepotsCheckBoxVisibility;
        public Visibility ShowAllDepotsCheckBoxVisibility
        {
            get { return _showAllDepotsCheckBoxVisibility; }
            set
            {
                _showAllDepotsCheckBoxVisibility = value;
                OnPropertyChanged(nameof(ShowAllDepotsCheckBoxVisibility));
            }
        }
        /// <summary>
        /// This stays zero until the parent assigns it, and a zero value leaves all three
        /// checkboxes Visible.
        /// </summary>
        public MapOptionsViewType ViewType { get; set; }
        public MapRouteSettings MapRouteSettings { get; set; }
        /// <summary>
        /// Get-only and never assigned, so it is always false.
        /// </summary>
        public bool RequiresLogout { get; }

        [MapOptionsSetting]
        public bool ShowRestrictedStreets
        {
            get { return _showRestrictedStreets; }
            set
            {
                if (_showRestrictedStreets != value)
                {
                    _showRestrictedStreets = value;
                    OnPropertyChanged(nameof(ShowRestrictedStreets));
                }
            }
        }
    }
}
