/*
 * Holds the route view's map options as a parent of seven injected group view models, handing a
 * shared MapRouteSettings out to them and gathering their edits back. Populate gives each child
 * the view type and its own DeepClone result of MapRouteSettings, then lets the child load from
 * that object. Save has each child with unsaved changes write its fields into that object, then
 * copies it into this layout's MapRouteSettings through PropertyCopier. MapRouteSettings must be
 * assigned before Populate, because every child's copy comes from it.
 */
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Helpers;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class RouteViewMapOptionsViewModel : EditableViewModel, IMapOptionsLayoutViewModel
    {
        private RoutePathsMapOptionsGroupViewModel _routePathsMapOptionsGroupViewModel;
        private RouteMarkersMapOptionsGroupViewModel _routeMarkersMapOptionsGroupViewModel;
        private ColorsMapOptionsGroupViewModel _colorsMapOptionsGroupViewModel;
        private RushHourAreasPathsMapOptionsGroupViewModel _rushHourAreasPathsMapOptionsGroupViewModel;
        private RestrictedAreasPathsMapOptionsGroupViewModel _restrictedAreasPathsMapOptionsGroupViewModel;
        private SizeMarkerMapOptionsGroupViewModel _sizeMarkerMapOptionsGroupViewModel;
        private UngroupedMapOptionsViewModel _ungroupedMapOptionsViewModel;

        /// <summary>
        /// Each child is stored twice: in its own property for binding, and through AddChild so the
        /// loops below can reach it. A child passed in but left out of AddChild would show in the
        /// view, yet Populate and Save here would skip it.
        /// </summary>
        public RouteViewMapOptionsViewModel(RoutePathsMapOptionsGroupViewModel routePathsMapOptionsGroupViewModel,
            RouteMarkersMapOptionsGroupViewModel routeMarkersMapOptionsGroupViewModel,
            ColorsMapOptionsGroupViewModel colorsMapOptionsGroupViewModel,
            RushHourAreasPathsMapOptionsGroupViewModel rushHourAreasPathsMapOptionsGroupViewModel,
            RestrictedAreasPathsMapOptionsGroupViewModel restrictedAreasPathsMapOptionsGroupViewModel,
            SizeMarkerMapOptionsGroupViewModel sizeMarkerMapOptionsGroupViewModel,
            UngroupedMapOptionsViewModel ungroupedMapOptionsViewModel)
        {
            RoutePathsMapOptionsGroupViewModel = routePathsMapOptionsGroupViewModel;
            RouteMarkersMapOptionsGroupViewModel = routeMarkersMapOptionsGroupViewModel;
            ColorsMapOptionsGroupViewModel = colorsMapOptionsGroupViewModel;
            RushHourAreasPathsMapOptionsGroupViewModel = rushHourAreasPathsMapOptionsGroupViewModel;
            RestrictedAreasPathsMapOptionsGroupViewModel = restrictedAreasPathsMapOptionsGroupViewModel;
            SizeMarkerMapOptionsGroupViewModel = sizeMarkerMapOptionsGroupViewModel;
            UngroupedMapOptionsViewModel = ungroupedMapOptionsViewModel;

            // The property setters above only store a field and raise PropertyChanged. They never
            // register a child, so registration happens only in these AddChild calls.
            AddChild(routePathsMapOptionsGroupViewModel);
            AddChild(routeMarkersMapOptionsGroupViewModel);
            AddChild(colorsMapOptionsGroupViewModel);
            AddChild(rushHourAreasPathsMapOptionsGroupViewModel);
            AddChild(restrictedAreasPathsMapOptionsGroupViewModel);
            AddChild(sizeMarkerMapOptionsGroupViewModel);
            AddChild(ungroupedMapOptionsViewModel);
        }

        /// <summary>
        /// A child whose HasUnsavedChanges is false is skipped entirely. It is neither saved nor
        /// copied, so its values in MapRouteSettings are left as they were.
        /// </summary>
        public void Save()
        {
            // The foreach casts each entry to IMapOptionsChildViewModel, so every entry in
            // ChildViewModels must implement that interface or the loop throws
            // InvalidCastException.
            foreach (IMapOptionsChildViewModel childViewModel in ChildViewModels)
            {
                if (childViewModel.HasUnsavedChanges)
                {
                    // The child first moves its bound fields into its own settings object, and
                    // only then is that object read by PropertyCopier. Swapping these two lines
                    // would copy the values loaded at Populate time instead of the edits.
                    childViewModel.Save();
                    PropertyCopier.Copy(childViewModel.MapRouteSettings, MapRouteSettings, childViewModel);
                }
            }
        }

        public void Populate(MapOptionsViewType type)
        {
            foreach (IMapOptionsChildViewModel childViewModel in ChildViewModels)
            {
                // ViewType is set before the child's Populate because a child may read it there.
                // UngroupedMapOptionsViewModel uses it to choose which checkboxes are visible.
                childViewModel.ViewType = type;
                // DeepClone is called separately for each child. The child then loads from, and
                // later saves into, that returned object rather than this layout's
                // MapRouteSettings.
                childViewModel.MapRouteSettings = MapRouteSettings.DeepClone();
                childViewModel.Populate();
            }
        }

        public RoutePathsMapOptionsGroupViewModel RoutePathsMapOptionsGroupViewModel
        {
            get { return _routePathsMapOptionsGroupViewModel; }
            set
            {
                _routePathsMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(RoutePathsMapOptionsGroupViewModel));
            }
        }

        public RouteMarkersMapOptionsGroupViewModel RouteMarkersMapOptionsGroupViewModel
        {
            get { return _routeMarkersMapOptionsGroupViewModel; }
            set
            {
                _routeMarkersMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(RouteMarkersMapOptionsGroupViewModel));
            }
        }

        public ColorsMapOptionsGroupViewModel ColorsMapOptionsGroupViewModel
        {
            get { return _colorsMapOptionsGroupViewModel; }
            set
            {
                _colorsMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(ColorsMapOptionsGroupViewModel));
            }
        }

        public RushHourAreasPathsMapOptionsGroupViewModel RushHourAreasPathsMapOptionsGroupViewModel
        {
            get { return _rushHourAreasPathsMapOptionsGroupViewModel; }
            set
            {
                _rushHourAreasPathsMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(RushHourAreasPathsMapOptionsGroupViewModel));
            }
        }

        public RestrictedAreasPathsMapOptionsGroupViewModel RestrictedAreasPathsMapOptionsGroupViewModel
        {
            get { return _restrictedAreasPathsMapOptionsGroupViewModel; }
            set
            {
                _restrictedAreasPathsMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(RestrictedAreasPathsMapOptionsGroupViewModel));
            }
        }

        public SizeMarkerMapOptionsGroupViewModel SizeMarkerMapOptionsGroupViewModel
        {
            get { return _sizeMarkerMapOptionsGroupViewModel; }
            set
            {
                _sizeMarkerMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(SizeMarkerMapOptionsGroupViewModel));
            }
        }

        public UngroupedMapOptionsViewModel UngroupedMapOptionsViewModel
        {
            get { return _ungroupedMapOptionsViewModel; }
            set
            {
                _ungroupedMapOptionsViewModel = value;
                OnPropertyChanged(nameof(UngroupedMapOptionsViewModel));
            }
        }

        /// <summary>
        /// Returns true at the first child that reports RequiresLogout, and false when none does or
        /// there are no children. Here entries are cast to IOptionsChildViewModel, not the
        /// map-specific interface.
        /// </summary>
        public bool RequiresLogout
        {
            get {
                foreach (IOptionsChildViewModel childViewModel in ChildViewModels)
                {
                    if (childViewModel.RequiresLogout)
                    {
                        return true;    
                    }
                }
                return false;
            }
        }

        public MapRouteSettings MapRouteSettings { get; set; }
    }
}
