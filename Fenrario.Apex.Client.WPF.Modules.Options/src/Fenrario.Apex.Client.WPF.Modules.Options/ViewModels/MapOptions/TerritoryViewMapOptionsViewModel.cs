/*
 * Holds the territory view's map options as a parent of nine injected group view models. These are
 * the route view's seven plus TerritoriesMapOptionsGroupViewModel and
 * TerritoryMarkersMapOptionsGroupViewModel. Populate hands every child the view type and its own
 * DeepClone result of MapRouteSettings, then lets it load. Save writes each changed child into
 * that copy and copies it back into MapRouteSettings with PropertyCopier. MapRouteSettings is set
 * from outside and must be in place before Populate.
 */
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Helpers;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    /// <summary>
    /// Children are reached in two ways: through the bindable properties, and through
    /// ChildViewModels. Only ChildViewModels drives loading, saving and RequiresLogout.
    /// </summary>
    public class TerritoryViewMapOptionsViewModel : EditableViewModel, IMapOptionsLayoutViewModel
    {
        private RushHourAreasPathsMapOptionsGroupViewModel _rushHourAreasPathsMapOptionsGroupViewModel;
        private RestrictedAreasPathsMapOptionsGroupViewModel _restrictedAreasPathsMapOptionsGroupViewModel;
        private SizeMarkerMapOptionsGroupViewModel _sizeMarkerMapOptionsGroupViewModel;
        private TerritoriesMapOptionsGroupViewModel _territoriesMapOptionsGroupViewModel;
        private TerritoryMarkersMapOptionsGroupViewModel _territoryMarkersMapOptionsGroupViewModel;
        private UngroupedMapOptionsViewModel _ungroupedMapOptionsViewModel;
        private ColorsMapOptionsGroupViewModel _colorsMapOptionsGroupViewModel;
        private RouteMarkersMapOptionsGroupViewModel _routeMarkersMapOptionsGroupViewModel;
        private RoutePathsMapOptionsGroupViewModel _routePathsMapOptionsGroupViewModel;

        /// <summary>
        /// The parameter order, the property assignment order and the AddChild order all differ.
        /// Only the AddChild calls register a child, so a new group needs an AddChild call here,
        /// not just a parameter and a property.
        /// </summary>
        public TerritoryViewMapOptionsViewModel(RushHourAreasPathsMapOptionsGroupViewModel rushHourAreasPathsMapOptionsGroupViewModel,
            RestrictedAreasPathsMapOptionsGroupViewModel restrictedAreasPathsMapOptionsGroupViewModel, 
            ColorsMapOptionsGroupViewModel colorsMapOptionsGroupViewModel, 
            RouteMarkersMapOptionsGroupViewModel routeMarkersMapOptionsGroupViewModel,
            SizeMarkerMapOptionsGroupViewModel sizeMarkerMapOptionsGroupViewModel,
            TerritoriesMapOptionsGroupViewModel territoriesMapOptionsGroupViewModel, 
            RoutePathsMapOptionsGroupViewModel routePathsMapOptionsGroupViewModel,
            TerritoryMarkersMapOptionsGroupViewModel territoryMarkersMapOptionsGroupViewModel,
            UngroupedMapOptionsViewModel ungroupedMapOptionsViewModel)
        {
            RushHourAreasPathsMapOptionsGroupViewModel = rushHourAreasPathsMapOptionsGroupViewModel;
            RestrictedAreasPathsMapOptionsGroupViewModel = restrictedAreasPathsMapOptionsGroupViewModel;
            ColorsMapOptionsGroupViewModel = colorsMapOptionsGroupViewModel;
            SizeMarkerMapOptionsGroupViewModel = sizeMarkerMapOptionsGroupViewModel;
            RouteMarkersMapOptionsGroupViewModel = routeMarkersMapOptionsGroupViewModel;
            TerritoriesMapOptionsGroupViewModel = territoriesMapOptionsGroupViewModel;
            RoutePathsMapOptionsGroupViewModel = routePathsMapOptionsGroupViewModel;
            TerritoryMarkersMapOptionsGroupViewModel = territoryMarkersMapOptionsGroupViewModel;
            UngroupedMapOptionsViewModel = ungroupedMapOptionsViewModel;

            // Nine children are registered. Each must implement IMapOptionsChildViewModel, because
            // Populate and Save cast every entry to it, and IOptionsChildViewModel, because
            // RequiresLogout casts to that.
            AddChild(rushHourAreasPathsMapOptionsGroupViewModel);
            AddChild(restrictedAreasPathsMapOptionsGroupViewModel);
            AddChild(sizeMarkerMapOptionsGroupViewModel);
            AddChild(territoriesMapOptionsGroupViewModel);
            AddChild(territoryMarkersMapOptionsGroupViewModel);
            AddChild(ungroupedMapOptionsViewModel);
            AddChild(colorsMapOptionsGroupViewModel);
            AddChild(routeMarkersMapOptionsGroupViewModel);
            AddChild(routePathsMapOptionsGroupViewModel);
        }

        /// <summary>
        /// This setter raises PropertyChanged on every assignment, even of the same instance,
        /// unlike the guarded settings in the children. It neither calls AddChild nor removes the
        /// old child, so the loops keep using the object registered in the constructor.
        /// </summary>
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

        public ColorsMapOptionsGroupViewModel ColorsMapOptionsGroupViewModel
        {
            get { return _colorsMapOptionsGroupViewModel; }
            set
            {
                _colorsMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(ColorsMapOptionsGroupViewModel));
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

        public RouteMarkersMapOptionsGroupViewModel RouteMarkersMapOptionsGroupViewModel
        {
            get { return _routeMarkersMapOptionsGroupViewModel; }
            set
            {
                _routeMarkersMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(RouteMarkersMapOptionsGroupViewModel));
            }
        }

        public TerritoriesMapOptionsGroupViewModel TerritoriesMapOptionsGroupViewModel
        {
            get { return _territoriesMapOptionsGroupViewModel; }
            set
            {
                _territoriesMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(TerritoriesMapOptionsGroupViewModel));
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

        public TerritoryMarkersMapOptionsGroupViewModel TerritoryMarkersMapOptionsGroupViewModel
        {
            get { return _territoryMarkersMapOptionsGroupViewModel; }
            set
            {
                _territoryMarkersMapOptionsGroupViewModel = value;
                OnPropertyChanged(nameof(TerritoryMarkersMapOptionsGroupViewModel));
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
        /// Stops at the first child that reports true; with no children, or none requiring it, the
        /// result is false. TerritoryMarkersMapOptionsGroupViewModel and
        /// UngroupedMapOptionsViewModel have a get-only RequiresLogout that is never assigned, so
        /// they always contribute false.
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

        /// <summary>
        /// Populate reads from this object and Save writes into it. Replacing it between the two
        /// calls sends the saved values to the new object.
        /// </summary>
        public MapRouteSettings MapRouteSettings { get; set; }

        /// <summary>
        /// For each child the order is fixed: ViewType first, then a fresh DeepClone, then
        /// Populate. This is needed because a child's Populate reads both.
        /// </summary>
        public void Populate(MapOptionsViewType type)
        {
            foreach (IMapOptionsChildViewModel childViewModel in ChildViewModels)
            {
                childViewModel.ViewType = type;
                // Called once per child, so nine separate DeepClone results are made. A child
                // never loads from or saves into this layout's MapRouteSettings directly.
                childViewModel.MapRouteSettings = MapRouteSettings.DeepClone();
                childViewModel.Populate();
            }
        }

        /// <summary>
        /// Children that report no unsaved changes are neither saved nor copied. For the others,
        /// the child's Save must run before the copy; otherwise PropertyCopier would copy the
        /// values loaded at Populate time.
        /// </summary>
        public void Save()
        {
            foreach (IMapOptionsChildViewModel childViewModel in ChildViewModels)
            {
                if (childViewModel.HasUnsavedChanges)
                {
                    childViewModel.Save();
                    // The child's settings copy is the source and this layout's MapRouteSettings
                    // the target. The child itself is passed as the third argument.
                    PropertyCopier.Copy(childViewModel.MapRouteSettings,MapRouteSettings, childViewModel);
                }
            }
        }
    }
}
