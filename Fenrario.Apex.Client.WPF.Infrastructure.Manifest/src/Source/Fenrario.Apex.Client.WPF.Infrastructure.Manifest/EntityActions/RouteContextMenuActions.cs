/*
 * Builds the right-click menu and command set for route entities. The constructor stores the
 * injected services and reads the admin session's validity once. It creates the commands and the
 * menu items. GetContextMenuItems then picks a single- or multi-route item set and adds a
 * speed-assign item to it. Finally, it rewrites the IsHidden flags of four phase-grouped item
 * lists according to the phases of the selected routes. Those lists are instance state that every
 * menu request changes in place, so an item's visibility carries over from one request to the
 * next.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    ///   Context menu actions for routes.
    /// </summary>
    public partial class RouteContextMenuActions : ManifestContextMenuActions<Route>
    {
        #region Fields

        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IEntityRefreshDataService<Route> _routeRefreshService;
        private readonly IEntityDataService<Route> _routeDataService;
        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private readonly IDeleteRoutesService _deleteRoutesService;
        private readonly ICustomLogger _customLogger;
        private readonly IUserMessageService _userMessageService;
        private readonly IRegionManager _regionManager;
        private IUnityContainer _container;

        /// <summary>
        ///   Indicates whether or not a route phase or status change request is currently 
        ///   in flight (i.e. routing lock).
        /// </summary>
        private bool _isPhaseOrStatusChangeInFlight;

        /// <summary>
        ///   Indicates whether or not the user has supervisor-level privileges, a heightened
        ///   level of privilege needed in order for the user to conduct specific actions.
        /// </summary>
        /// <remarks>
        /// Some of theses special actions include: archive a route, delete a 
        /// completed stop, and migrate a route back to planning.
        /// </remarks>
        private bool _isSuperUserContext;

        /// <summary>
        /// Each list groups menu items by the route phases they apply to. GetContextMenuItems
        /// changes the IsHidden flag on these item objects themselves rather than on copies.
        /// </summary>
        private List<IContextMenuItem> _dispatchOnlyMenuItems = new List<IContextMenuItem>();
        private List<IContextMenuItem> _dispatchAndArchiveOnlyMenuItems = new List<IContextMenuItem>();
        private List<IContextMenuItem> _strategicPlanningOnlyMenuItems = new List<IContextMenuItem>();
        private List<IContextMenuItem> _nonStrategicPlanningMenuItems = new List<IContextMenuItem>();

        #endregion

        #region Constructor

        public RouteContextMenuActions(IRouteManipulationService routeManipulationService,
            IRouteTemplateManipulationService routeTemplateManipulationService,
            IEntityDataService<Route> routeDataService,
            IEntityRefreshDataService<Route> routeRefreshService,
            IDeleteRoutesService deleteRoutesService,
            ICustomLogger customLogger,
            IUserMessageService messageService,
            IUnityContainer container,
            IRegionManager regionManager)
        {
            _container = container;
            _routeManipulationService = routeManipulationService;
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _routeDataService = routeDataService;
            _routeRefreshService = routeRefreshService;
            _deleteRoutesService = deleteRoutesService;
            _userMessageService = messageService;
            _regionManager = regionManager;
            _customLogger = customLogger;
            // GetType() gives the runtime type, so a derived class logs under its own name.
            _customLogger.SetLoggerName(GetType());

            // The privilege is copied into a bool once, so a later change to the admin session
            // does not affect an instance that already exists.
            _isSuperUserContext = container.Resolve<AdminUserSession>().IsValid;

            // This command is assigned before InitializeContextMenuItems runs. The four entity
            // commands below are assigned after it, so any use of those properties during that
            // call would see their earlier values.
            TreatRoutesAsTemplateOverride = new DelegateCommandEx<bool>(TreatRoutesAsTemplateOverrideExecute, TreatRoutesAsTemplateOverrideCanExecute, customLogger, true);

            InitializeContextMenuItems();
            NewEntitiesCommand = new DelegateCommandEx(NewRoutesExecute, NewRouteCommandCanExecute, customLogger, false);
            EditEntitiesCommand = new DelegateCommandEx(EditRoutesExecute, RouteCommandCanExecute, customLogger, false);
            CloneEntitiesCommand = new DelegateCommandEx(CloneRoutesExecute, RouteCloneCommandCanExecute, customLogger, false);
            DeleteEntitiesCommand = new DelegateCommandEx(DeleteRoutesExecute, DeleteRoutesCanExecute, customLogger, false);
        }

        #endregion

        #region ActiveCreateParentEntity

        /// <summary>
        /// Static, so the value is shared by every instance of this class, and only this class can
        /// set it.
        /// </summary>
        internal static DomainEntity ActiveCreateParentEntity { get; private set; }

        /// <summary>
        /// Static and settable from anywhere in the assembly, so all instances see the last value
        /// assigned.
        /// </summary>
        internal static IDataStore ActiveSubsetSourceDataStore { get; set; }

        public ICommand AssignSequentialRouteId { get; private set; }
        public ICommand CombineRoutes { get; private set; }
        public ICommand SequenceByCost { get; private set; }
        public ICommand SequenceByServiceWindow { get; private set; }
        public ICommand SequenceByPass { get; private set; }
        public ICommand SequenceTripsByCost { get; private set; }
        public ICommand SequenceTripsByServiceWindow { get; private set; }
        public ICommand SequenceTripsByPass { get; private set; }
        public ICommand ComputeTollCost { get; private set; }

        public ICommand ForceSequenceByCost { get; private set; }
        public ICommand ForceSequenceByServiceWindow { get; private set; }
        public ICommand ForceSequenceByPass { get; private set; }
        public ICommand OptimizeByCost { get; private set; }
        public ICommand OptimizeByServiceWindow { get; private set; }
        public ICommand OptimizeByPass { get; private set; }
        public ICommand OptimizeByPercentCapacity { get; private set; }
        public ICommand OptimizeByTime { get; private set; }
        public ICommand OptimizeByLoad { get; private set; }

        public ICommand FlipRoutes { get; private set; }

        public ICommand TreatRoutesAsTemplateOverride { get; private set; }

        #endregion

        #region Context Menu Item Creation

        /// <summary>
        /// Returns the menu for the current selection and updates the visibility of the
        /// phase-specific items as a side effect. A null targetEntities throws at the Count check.
        /// </summary>
        public override List<IContextMenuItem> GetContextMenuItems(List<Route> targetEntities, Route focusedEntity = null)
        {

            // These properties are stored before anything else because the phase checks below read
            // TargetEntities rather than the parameter.
            TargetEntities = targetEntities;
            FocusedEntity = focusedEntity;

            List<IContextMenuItem> retval;

            // One route gets the single-entity set and more than one gets the multiple-entity set.
            // Both are passed through AddSpeedAssignMenuItem. An empty selection returns an empty
            // list, but the visibility rules below still run on it.
            if (targetEntities.Count == 1)
            {
                retval = AddSpeedAssignMenuItem(MenuItemsForSingleEntity, targetEntities);
            }
            else if (targetEntities.Count > 1)
            {
                retval = AddSpeedAssignMenuItem(MenuItemsForMultipleEntities, targetEntities);
            }
            else
            {
                retval = new List<IContextMenuItem>();
            }

            // All is true for an empty sequence, so with no targets every phase group is hidden.
            // For example, with targets in Dispatch and Planning the result is false, so the
            // dispatch items are shown whenever at least one route is in Dispatch.
            bool hideDispatchMenuItems = TargetEntities.All(r => r.Phase != RoutePhase.Dispatch);
            _dispatchOnlyMenuItems.ForEach(dmi => dmi.IsHidden = hideDispatchMenuItems);

            // These items stay visible when at least one target is in Dispatch or Archive. They
            // are hidden only when every target is in some other phase.
            bool hideDispatchAndArchiveMenuItems = TargetEntities.All(r => r.Phase != RoutePhase.Dispatch && r.Phase != RoutePhase.Archive);
            _dispatchAndArchiveOnlyMenuItems.ForEach(dmi => dmi.IsHidden = hideDispatchAndArchiveMenuItems);

            // This is true unless at least one target is in StrategicPlanning, so a mixed
            // selection still shows the strategic-planning items.
            var hideStrategicPlanningMenuItems = TargetEntities.All(x => x.Phase != RoutePhase.StrategicPlanning);
            _strategicPlanningOnlyMenuItems.ForEach(x => x.IsHidden = hideStrategicPlanningMenuItems);

            // The non-strategic items are forced hidden only when a strategic-planning route is
            // selected. Otherwise this method leaves their flags untouched, so they keep whatever
            // value they last had.
            if (!hideStrategicPlanningMenuItems)
                _nonStrategicPlanningMenuItems.ForEach(x => x.IsHidden = true);

            // The returned list may not contain the items whose flags were just changed.
            // Visibility is set on the shared item objects whether or not they appear in this
            // result.
            return retval;
        }
        #endregion
    }
}
