/*
 * Builds the planning and dispatch map options screen from six child option groups and coordinates
 * them against one MapRouteSettings object. The constructor stores each injected child in a
 * notifying property and registers it with AddChild. After that, Populate, Save and RequiresLogout
 * all work by looping over ChildViewModels. Populate gives every child the view type and the
 * result of MapRouteSettings.DeepClone, then lets the child load its values. Save asks only the
 * children that report unsaved changes to save, then copies their settings back into
 * MapRouteSettings through PropertyCopier. MapRouteSettings must be assigned before Populate runs.
 */
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Helpers;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class PlanningDispatchMapOptionsViewModel : EditableViewModel, IMapOptionsLayoutViewModel
    {
        #region Private Members

        private RoutePathsMapOptionsGroupViewModel _routePathsMapOptionsGroupViewModel;
        private RushHourAreasPathsMapOptionsGroupViewModel _rushHourAreasPathsMapOptionsGroupViewModel;
        private RestrictedAreasPathsMapOptionsGroupViewModel _restrictedAreasPathsMapOptionsGroupViewModel;
        private RouteMarkersMapOptionsGroupViewModel _routeMarkersMapOptionsGroupViewModel;
        private UngroupedMapOptionsViewModel _ungroupedMapOptionsViewModel;
        private ColorsMapOptionsGroupViewModel _colorsMapOptionsGroupViewModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Each child is stored in a bindable property and also registered through AddChild, which
        /// is how the loops in Populate, Save and RequiresLogout reach it. AddChild receives the
        /// ungrouped group before the colors group, the reverse of their parameter order.
        /// </summary>
        public PlanningDispatchMapOptionsViewModel(RoutePathsMapOptionsGroupViewModel routePathsMapOptionsGroupViewModel,
            RushHourAreasPathsMapOptionsGroupViewModel rushHourAreasPathsMapOptionsGroupViewModel,
            RestrictedAreasPathsMapOptionsGroupViewModel restrictedAreasPathsMapOptionsGroupViewModel,
            RouteMarkersMapOptionsGroupViewModel routeMarkersMapOptionsGroupViewModel,
            ColorsMapOptionsGroupViewModel colorsMapOptionsGroupViewModel,
            UngroupedMapOptionsViewModel ungroupedMapOptionsViewModel)

        {
            RoutePathsMapOptionsGroupViewModel = routePathsMapOptionsGroupViewModel;
            RushHourAreasPathsMapOptionsGroupViewModel = rushHourAreasPathsMapOptionsGroupViewModel;
            RestrictedAreasPathsMapOptionsGroupViewModel = restrictedAreasPathsMapOptionsGroupViewModel;
            RouteMarkersMapOptionsGroupViewModel = routeMarkersMapOptionsGroupViewModel;
            ColorsMapOptionsGroupViewModel = colorsMapOptionsGroupViewModel;
            UngroupedMapOptionsViewModel = ungroupedMapOptionsViewModel;

            AddChild(routePathsMapOptionsGroupViewModel);
            AddChild(rushHourAreasPathsMapOptionsGroupViewModel);
            AddChild(restrictedAreasPathsMapOptionsGroupViewModel);
            AddChild(routeMarkersMapOptionsGroupViewModel);
            AddChild(ungroupedMapOptionsViewModel);
            AddChild(colorsMapOptionsGroupViewModel);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These setters call OnPropertyChanged on every assignment, with no equality check. The
        /// constructor assigns each one once.
        /// </summary>
        public RoutePathsMapOptionsGroupViewModel RoutePathsMapOptionsGroupViewModel
        {
            get { return _routePathsMapOptionsGroupViewModel; }
            set
            {
                _routePathsMapOptionsGroupViewModel = value;
                OnPropertyChanged("RoutePathsMapOptionsGroupViewModel");
            }
        }

        public RushHourAreasPathsMapOptionsGroupViewModel RushHourAreasPathsMapOptionsGroupViewModel
        {
            get { return _rushHourAreasPathsMapOptionsGroupViewModel; }
            set
            {
                _rushHourAreasPathsMapOptionsGroupViewModel = value;
                OnPropertyChanged("RushHourAreasPathsMapOptionsGroupViewModel");
            }
        }

        public RestrictedAreasPathsMapOptionsGroupViewModel RestrictedAreasPathsMapOptionsGroupViewModel
        {
            get { return _restrictedAreasPathsMapOptionsGroupViewModel; }
            set
            {
                _restrictedAreasPathsMapOptionsGroupViewModel = value;
                OnPropertyChanged("RestrictedAreasPathsMapOptionsGroupViewModel");
            }
        }

        public RouteMarkersMapOptionsGroupViewModel RouteMarkersMapOptionsGroupViewModel
        {
            get { return _routeMarkersMapOptionsGroupViewModel; }
            set
            {
                _routeMarkersMapOptionsGroupViewModel = value;
                OnPropertyChanged("RouteMarkersMapOptionsGroupViewModel");
            }
        }

        public ColorsMapOptionsGroupViewModel ColorsMapOptionsGroupViewModel
        {
            get { return _colorsMapOptionsGroupViewModel; }
            set
            {
                _colorsMapOptionsGroupViewModel = value;
                OnPropertyChanged("ColorsMapOptionsGroupViewModel");
            }
        }

        public UngroupedMapOptionsViewModel UngroupedMapOptionsViewModel
        {
            get { return _ungroupedMapOptionsViewModel; }
            set
            {
                _ungroupedMapOptionsViewModel = value;
                OnPropertyChanged("UngroupedMapOptionsViewModel");
            }
        }

        #endregion

        /// <summary>
        /// Returns true as soon as any child reports RequiresLogout, and false when none does or
        /// when there are no children. Every child must implement IOptionsChildViewModel, or the
        /// cast throws an InvalidCastException. The colors and restricted-areas groups always
        /// return false, so only the other children can make this true.
        /// </summary>
        public bool RequiresLogout
        {
            get
            {
                // Check if any of the child view models need re-login
                foreach (var viewModel in ChildViewModels)
                {
                    if (((IOptionsChildViewModel)viewModel).RequiresLogout)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        
        public MapRouteSettings MapRouteSettings { get; set; }

        public ICommand SaveOptions { get; private set; }

        /// <summary>
        /// Children without unsaved changes are skipped entirely, so neither their Save nor the
        /// copy runs for them. For a changed child, Save first writes the edited values into that
        /// child's own MapRouteSettings. PropertyCopier.Copy then takes that object as the source
        /// and this view model's MapRouteSettings as the target, and also receives the child
        /// itself. The order matters: the child's settings object holds the edits only after its
        /// Save has run.
        /// </summary>
        public void Save()
        {
            foreach (var childViewModel in ChildViewModels)
            {
                var viewModel = (IMapOptionsChildViewModel)childViewModel;
                if (viewModel.HasUnsavedChanges)
                {
                    viewModel.Save();
                    PropertyCopier.Copy(viewModel.MapRouteSettings, MapRouteSettings, viewModel);
                }
            }            
        }       

        #region Public Methods

        /// <summary>
        /// Each child gets ViewType and its own DeepClone result before its Populate runs, because
        /// a child's Populate reads both; for example, passing Execution makes the colors group
        /// collapse its section. Children receive the result of DeepClone rather than
        /// MapRouteSettings itself, so their edits reach this view model's settings only through
        /// the copy step in Save.
        /// </summary>
        public void Populate(MapOptionsViewType type)
        {
            foreach (var childViewModel in ChildViewModels)
            {
                var viewModel = (IMapOptionsChildViewModel)childViewModel;
                viewModel.ViewType = type;
                viewModel.MapRouteSettings = MapRouteSettings.DeepClone();
                viewModel.Populate();
            }
        }

        #endregion
    }
}
