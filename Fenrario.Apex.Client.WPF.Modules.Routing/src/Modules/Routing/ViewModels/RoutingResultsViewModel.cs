/*
 * Shows the result of a routing job and lets the user place the orders that job left unrouted,
 * either onto existing built routes or onto newly created routes. Populate copies the counts and
 * the unrouted list from a RoutingJobInfo and loads the routes named in its pass results. The two
 * context-menu commands act on whatever list the view assigns to SelectedNotRoutedOrderResults.
 * The built-route path activates the target routes, moves each order group with the route
 * manipulation service and opens a results view. The new-route path first gathers passes, template
 * sets, templates and depots on a background thread and proposes unique identifiers. It then asks
 * the user through a dialog on the UI thread and creates routes either from a chosen template or
 * by best-cost placement. After a move, the placed orders leave NotRoutedOrderResults, the
 * unrouted count drops, the selection list is cleared and SelectedNotRoutedOrdersInserted is
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.RoutingResult;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
using Fenrario.Base.SystemExtensions;
using static Fenrario.Base.SystemExtensions.IEnumerableExtensions;
using static Fenrario.Base.SystemExtensions.IListExtensions;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    /// <summary>
    /// The view binds to the title strings, not to the counters. The counters' setters therefore
    /// raise property-changed for the matching title instead of for themselves.
    /// </summary>
    public class RoutingResultsViewModel : BaseViewModel, IRoutingResultsViewModel
    {
        /// <summary>
        /// Backs NumberOfRoutesCreated; only Populate writes it.
        /// </summary>
        private int _numberOfRoutesCreated;
        private int _numberOfRoutesModified;
        /// <summary>
        /// Backs NumberOfOrdersNotRouted. Populate sets it, and each move subtracts the number of
        /// orders it placed.
        /// </summary>
        private int _numberOfOrdersNotRouted;
        /// <summary>
        /// The current selection, shared by both commands' CanExecute and Execute methods. It stays
        /// null until the view assigns it. The move methods clear this same list object after they
        /// run.
        /// </summary>
        private List<NotRoutedOrderResult> _targetNotRoutedOrders;

        /// <summary>
        /// Holds worker keys already confirmed to exist, kept for the life of the view model so
        /// repeated checks skip the lookup. Only keys that were found are added, so a missing key
        /// is queried again on every check.
        /// </summary>
        private List<long> _verifiedWorkerPkeys = new List<long>();
        /// <summary>
        /// Holds equipment keys already confirmed by VerifyRouteTemplateEquipment; it follows the
        /// same caching rule as the worker keys.
        /// </summary>
        private List<long> _verifiedEquipmentPkeys = new List<long>();
        /// <summary>
        /// Holds equipment type keys already confirmed by VerifyRouteTemplateEquipment; only found
        /// keys are cached.
        /// </summary>
        private List<long> _verifiedEquipmentTypePkeys = new List<long>();

        private readonly ICustomLogger _logger;
        private readonly RouteDataService _routeDataService;
        private readonly OrderDataService _orderDataService;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IUnityContainer _container;
        private readonly IUserMessageService _userMessageService;

        /// <summary>
        /// All dependencies arrive through injection. The container is kept to resolve views, data
        /// services and settings later, on demand.
        /// </summary>
        public RoutingResultsViewModel(IUnityContainer container, RouteDataService routeDataService, OrderDataService orderDataService, IRouteManipulationService routeManipulationService, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _container = container;
            _routeDataService = routeDataService;
            _orderDataService = orderDataService;
            _routeManipulationService = routeManipulationService;
            _userMessageService = userMessageService;
            _logger = logger;
            // Created once and later cleared and refilled in place, so a binding to this instance
            // keeps working after each Populate.
            CreatedOrModifiedRoutes = new ObservableCollectionEx<Route>();

            // The commands must exist before the menu items are built, because each item captures
            // the command reference. Built the other way round, both items would hold null
            // commands.
            InitializeNotRoutedOrdersCommands();
            InitializeContextMenuItems();
        }

        /// <summary>
        /// With 4 unrouted orders the format caption is filled with 4. At 0 the plain caption is
        /// used. It is refreshed through the NumberOfOrdersNotRouted setter.
        /// </summary>
        public string UnroutedOrdersTitle
        {
            get
            {
                if (NumberOfOrdersNotRouted > 0)
                    return string.Format(ProjectResources.UnroutedOrdersCaptionFormat, NumberOfOrdersNotRouted);
                else
                    return ProjectResources.UnroutedOrdersCaption;
            }
        }

        /// <summary>
        /// The format caption is used when either count is non-zero. For example, 2 created and 0
        /// modified gives the format filled with 2 and 0. Only when both are 0 does the plain
        /// caption appear.
        /// </summary>
        public string CreatedRoutesSummaryTitle
        {
            get
            {
                if (NumberOfRoutesCreated > 0 || NumberOfRoutesModified > 0)
                    return string.Format(ProjectResources.CreatedRoutesSummaryCaptionFormat, NumberOfRoutesCreated, NumberOfRoutesModified);
                else
                    return ProjectResources.CreatedRoutesSummaryCaption;
            }
        }

        /// <summary>
        /// Populate replaces this collection with a new instance and raises the change itself,
        /// because this auto-property does not notify.
        /// </summary>
        public ObservableCollectionEx<NotRoutedOrderResult> NotRoutedOrderResults { get; set; }
        public ObservableCollectionEx<Route> CreatedOrModifiedRoutes { get; private set; }

        /// <summary>
        /// Returns the same list object the view assigned, with no copy. The move methods call
        /// Clear on this property, which empties the view's own list.
        /// </summary>
        public List<NotRoutedOrderResult> SelectedNotRoutedOrderResults
        {
            get
            {
                return _targetNotRoutedOrders;
            }

            set
            {
                _targetNotRoutedOrders = value;
            }
        }

        public List<IContextMenuItem> ContextMenuItems { get; private set; }

        /// <summary>
        /// Raised after a move has cleared the selection, so listeners can refresh.
        /// </summary>
        public event Action SelectedNotRoutedOrdersInserted;

        /// <summary>
        /// When Result is null nothing changes, and the previous counts, lists and routes stay in
        /// place.
        /// </summary>
        public void Populate(RoutingJobInfo jobInfo)
        {
            if (jobInfo.Result != null)
            {
                NumberOfRoutesCreated = jobInfo.Result.NumberOfRoutesCreated;
                NumberOfRoutesModified = jobInfo.Result.NumberOfRoutesModified;
                NumberOfOrdersNotRouted = jobInfo.Result.NumberOfOrdersNotRouted;
                // A new collection is built on each call from the job's list, so the
                // property-changed call below is needed for the view to pick it up.
                NotRoutedOrderResults = new ObservableCollectionEx<NotRoutedOrderResult>(jobInfo.Result.NotRoutedOrderResults);
                OnPropertyChanged(nameof(NotRoutedOrderResults));

                // Collects the route key of every route result in every pass. The keys are not
                // de-duplicated before retrieval.
                var includedRouteEntityKeys = new List<long>();
                foreach (var passResult in jobInfo.Result.PassResults)
                {
                    foreach (var routeResult in passResult.RouteResults)
                    {
                        includedRouteEntityKeys.Add(routeResult.RouteEntityKey);
                    }
                }

                // Routes are loaded with all properties so the summary view can show them without
                // a further fetch.
                var createdOrModifiedRoutes = RetrieveRoutes(includedRouteEntityKeys, ManifestPropertyOptionsTool.RoutesWithAllProperties);
                // Clearing first means a second Populate replaces the earlier routes rather than
                // adding to them.
                CreatedOrModifiedRoutes.Clear();
                CreatedOrModifiedRoutes.AddRange(createdOrModifiedRoutes, false);
            }
        }

        /// <summary>
        /// Kept private; it is reached only through the context menu item that captures it.
        /// </summary>
        private ICommand AddToBuiltRouteCommand { get; set; }
        private ICommand AddToNewRouteCommand { get; set; }

        private void InitializeNotRoutedOrdersCommands()
        {
            AddToBuiltRouteCommand = new DelegateCommandEx(AddToBuiltRouteExecute, AddToBuiltRoutesCanExecute, _logger, true);
            AddToNewRouteCommand = new DelegateCommandEx(AddToNewRouteExecute,  AddToNewRouteCanExecute, _logger, false);
        }

        private void InitializeContextMenuItems()
        {
            // One menu item per command. The string keys identify the items; the captions and
            // tooltips come from the resources.
            ContextMenuItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("AddToBuiltRoutes", ProjectResources.AddToBuiltRouteCaption, ProjectResources.AddToBuiltRouteTootlip, AddToBuiltRouteCommand, true),
                new ContextMenuItem("AddToNewRoutes", ProjectResources.AddToNewRouteCaption, ProjectResources.AddToNewRouteTooltip, AddToNewRouteCommand, true)
            };
        }

        /// <summary>
        /// Returns true only for a non-empty selection in which every order has
        /// ReasonNotOnNearbyRoute equal to NearbyRoute. For example, 3 selected orders with one
        /// other reason give false, and an empty or null selection gives false.
        /// </summary>
        private bool AddToBuiltRoutesCanExecute()
        {
            if (_targetNotRoutedOrders != null && _targetNotRoutedOrders.Count > 0)
            {
                return _targetNotRoutedOrders.All(r => r.ReasonNotOnNearbyRoute == NotRoutedOrderResult.NotRoutedOrderReason.NearbyRoute);
            }
            return false;
        }

        /// <summary>
        /// Any non-empty selection qualifies. Orders with or without a target route are handled by
        /// separate branches of AddToNewRouteExecute.
        /// </summary>
        private bool AddToNewRouteCanExecute()
        {
            return _targetNotRoutedOrders != null && _targetNotRoutedOrders.Count > 0;
        }

        private void AddToBuiltRouteExecute()
        {
            // The debug scope wraps the whole activate, move and open sequence in the log.
            using (_logger.CreateDebugScope("RoutingResultsViewModel.AddToBuiltRoutesExecute"))
            {
                // Distinct target route keys of the selection. Several orders aimed at the same
                // route yield that key once, so each route is activated once.
                var routeEntityKeys = _targetNotRoutedOrders.Where(nro => nro.TargetRouteEntityKey.HasValue).Select(k => k.TargetRouteEntityKey.Value).Distinct().ToList();
                // Sets the target routes to Undispatched before any orders are moved onto them.
                ActivateBuiltRoutes(routeEntityKeys);

                // The move also removes the selection from NotRoutedOrderResults, lowers the count
                // and raises the inserted event before this returns.
                var result = MoveOrdersToRoutes(routeEntityKeys);
                // Both lists must be non-empty: at least one route updated and at least one stop
                // whose order count changed. Otherwise an error message replaces the results view.
                if (!result.UpdatedRoutes.Any() || !result.UpdatedStopEntityKeys.Any())
                {
                    _userMessageService.ShowMessage(ProjectResources.AddToBuiltRouteErrorMessage, ProjectResources.AddToBuiltRouteCaption);
                    return;
                }

                // Opens the built-route results manifest in the workspace region, with the result
                // as its parameter.
                OpenResultsView(result);
            }
        }

        /// <summary>
        /// Everything between the wait service scope and the final UI call runs on a background
        /// thread. Dialogs and collection updates are marshalled back with RunOnUIAndWait.
        /// </summary>
        private void AddToNewRouteExecute()
        {
            using (_logger.CreateDebugScope("RoutingResultsViewModel.AddToNewRouteExecute"))
            {
                // These locals are declared outside the background lambda because the lambda
                // writes them and later steps in the same lambda read them back.
                var entries             = new List<NewRouteIdentifierEntry>();
                var routeToPassMap      = new Dictionary<long, DailyPass>();
                var routeToTemplateMap  = new Dictionary<long, RouteTemplate>();
                var builtOrDispatchRoutes = new List<Route>();
                // Starts as an empty result so the final check has something to test if the lambda
                // changes nothing.
                var result              = new InsertOnNewRouteResult();

                // Set from the dialog. It decides whether the new-route results view opens after a
                // successful move.
                var reviewRoutes         = false;
                // Set on the UI thread when no entries can be offered. The background lambda then
                // stops before showing the dialog.
                var couldNotPlaceOnTemplate     = false;

                // The wait indicator covers the background work. The dialog later opens its own
                // wait scope on the UI thread.
                using (new ApplicationWaitService())
                {
                    ThreadHelper.RunInBackground(() =>
                    {
                        // A target key that is null or 0 means "no built route". Those orders form
                        // the separate no-template group, so they are kept out of this list.
                        var routeEntityKeys = _targetNotRoutedOrders
                        .Where(nro => nro.TargetRouteEntityKey.HasValue && nro.TargetRouteEntityKey.Value != 0L)
                        .Select(k => k.TargetRouteEntityKey.Value)
                        .Distinct()
                        .ToList();

                        // Every route of the current session is fetched once. It is used here to
                        // find the built routes and again below to seed identifier uniqueness.
                        var allSessionRoutes = GetAllRoutesForSession();
                        // Only session routes that match a selected target key are kept; a target
                        // route outside the session is dropped here.
                        builtOrDispatchRoutes = allSessionRoutes
                        .Where(r => routeEntityKeys.Contains(r.EntityKey))
                        .ToList();

                        // The passes of the built routes come first. Passes from settings may be
                        // appended below.
                        var passEntityKeys  = builtOrDispatchRoutes.Select(r => r.PassEntityKey).Distinct().ToList();
                        // True when at least one selected order has no target route (null or 0).
                        // Only then are configured passes and extra template sets pulled in for
                        // that group.
                        var includeTemplate = _targetNotRoutedOrders.Any(nro => !nro.TargetRouteEntityKey.HasValue || nro.TargetRouteEntityKey.Value == 0L);

                        // Passes
                        if (includeTemplate)
                        {
                            // The passes chosen in the saved create-routes settings supply passes,
                            // template sets and depots for orders that have no built route.
                            var persistableSettings = _container.Resolve<RoutingPersistableSettings>();
                            var createSettings      = persistableSettings.CreateRoutesViewSettings;
                            if (createSettings?.SelectedPasses != null)
                            {
                                var additionalPasses = createSettings.SelectedPasses;
                                foreach (var p in additionalPasses)
                                {
                                    // The Contains check keeps pass keys unique, so each pass is
                                    // fetched once.
                                    if (!passEntityKeys.Contains(p.EntityKey))
                                    {
                                        passEntityKeys.Add(p.EntityKey);
                                    }
                                }
                            }
                        }

                        // Passes come from the service locator, whereas most other data services
                        // here come from the Unity container.
                        var passDataService = ServiceLocator.Current.GetInstance<IEntityDataService<Pass>>();
                        // OfType keeps only DailyPass entities, so passes of any other type
                        // contribute neither templates nor depots.
                        var allPassesByKey  = RetrieveInBatches(passDataService, passEntityKeys).OfType<DailyPass>()
                                              .ToDictionary(p => p.EntityKey);

                        // A route whose pass was not retrieved, or is not a DailyPass, gets no map
                        // entry. Later it has no pass, no template choices and no pass depots.
                        foreach (var route in builtOrDispatchRoutes)
                        {
                            if (allPassesByKey.TryGetValue(route.PassEntityKey, out var pass))
                                routeToPassMap[route.EntityKey] = pass;
                        }

                        // RecordSets
                        var recordSetEntityKeys = routeToPassMap.Values
                        .Where(p => p.DailyAttributes?.RouteTemplateSetEntityKeys != null)
                        .SelectMany(p => p.DailyAttributes.RouteTemplateSetEntityKeys)
                        .Distinct().ToList();

                        // Additional Record Set from neutral pass
                        if (includeTemplate)
                        {
                            // Adds the template sets of every retrieved pass, including those from
                            // settings, so the no-target group can choose from all of them.
                            // Contains keeps the list unique.
                            foreach (var pass in allPassesByKey.Values)
                            {
                                if (pass.DailyAttributes?.RouteTemplateSetEntityKeys != null)
                                {
                                    foreach (var telsavelKey in pass.DailyAttributes.RouteTemplateSetEntityKeys)
                                    {
                                        if (!recordSetEntityKeys.Contains(telsavelKey))
                                            recordSetEntityKeys.Add(telsavelKey);
                                    }
                                }
                            }
                        }

                        var recordSetDataService = ServiceLocator.Current.GetInstance<IEntityDataService<RouteTemplateSet>>();
                        // Template sets are fetched in batches of 500 keys; a batch that returns
                        // null contributes nothing.
                        var allRecordSets        = RetrieveInBatches(recordSetDataService, recordSetEntityKeys);

                        // Sets with a null RouteEntityKeys list are skipped, and each template key
                        // is kept once even when it appears in several sets.
                        var allTemplateKeys       = allRecordSets.Where(telsavel => telsavel?.RouteEntityKeys != null).SelectMany(telsavel => telsavel.RouteEntityKeys).Distinct().ToList();
                        var templateDataService    = _container.Resolve<RouteTemplateDataService>();
                        // The explicit type argument binds this call to
                        // RetrieveInBatches<RouteTemplate> for the template data service.
                        var allTemplates          = RetrieveInBatches<RouteTemplate>(templateDataService, allTemplateKeys);
                        // Templates are indexed by key for the set-to-template lists and for depot
                        // lookups.
                        var allRouteTemplatesByKey = allTemplates.ToDictionary(r => r.EntityKey);
                        // Build mapping from record set -> [template]
                        var recordSetToRoutesList = new Dictionary<long, List<RouteTemplate>>();
                        // Each set maps to its templates in the set's own order. Template keys
                        // that were not retrieved are left out, so a list can be shorter than the
                        // set's key list.
                        foreach (var rs in allRecordSets)
                        {
                            if (rs?.RouteEntityKeys != null)
                            {
                                // A set whose key list is null gets no map entry, which
                                // TryGetValue calls below treat as "no templates".
                                recordSetToRoutesList[rs.EntityKey] = rs.RouteEntityKeys.Where(routeKey => allRouteTemplatesByKey.ContainsKey(routeKey)).Select(routeKey => allRouteTemplatesByKey[routeKey]).ToList();
                            }
                        }

                        // Pairs each built route with a template that has the same Identifier. The
                        // pass's sets are searched in their listed order and the first match wins.
                        foreach (var builtRoute in builtOrDispatchRoutes)
                        {
                            if (routeToPassMap.TryGetValue(builtRoute.EntityKey, out var pass))
                            {
                                // A pass without daily attributes or set keys yields an empty
                                // sequence, so the route gets no template.
                                foreach (var rsKey in pass.DailyAttributes?.RouteTemplateSetEntityKeys ?? Enumerable.Empty<long>())
                                {
                                    if (recordSetToRoutesList.TryGetValue(rsKey, out var rs))
                                    {
                                        // The identifier comparison uses string equality, which is
                                        // case-sensitive. For example, route "R12" in a pass with
                                        // sets [A, B] maps to B's "R12" only if A has no such
                                        // template.
                                        var tmpl = rs.FirstOrDefault(t => t.Identifier == builtRoute.Identifier);
                                        if (tmpl != null)
                                        {
                                            routeToTemplateMap[builtRoute.EntityKey] = tmpl;
                                            // Breaks only the set loop, so no later set can
                                            // replace the first match; the outer loop moves on to
                                            // the next built route.
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Existing identifier strings for uniqueness checks
                        var existingSessionIdentifiers = new HashSet<string>(allSessionRoutes.Select(r => r.Identifier), StringComparer.OrdinalIgnoreCase);

                        // Depots
                        var depotKeys = allPassesByKey.Values
                        .Where(p => p.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                        .SelectMany(p => p.CommonAttributes.DepotEquipmentTypeQuantities.Select(deq => deq.DepotEntityKey))
                        .Distinct().ToList();

                        // Add only necessary depots that are not yet included in depotKeys
                        foreach (var template in allTemplates)
                        {
                            // Origin depots of templates are added so that template-based depot
                            // choices and Depot-prefix identifiers can be resolved. A key of 0 or
                            // less is ignored.
                            if (template.OriginDepotEntityKey > 0 && !depotKeys.Contains(template.OriginDepotEntityKey))
                                depotKeys.Add(template.OriginDepotEntityKey);
                        }

                        var depotDataService  = _container.Resolve<IEntityDataService<Depot>>();
                        // Depots are indexed by key. A depot key that was not retrieved simply
                        // fails the TryGetValue or ContainsKey lookups that follow.
                        var allDepotsByKey    = RetrieveInBatches(depotDataService, depotKeys).ToDictionary(d => d.EntityKey);
                        // A placeholder meaning "no template", with key 0. It leads every template
                        // list offered in the dialog, and the depot loops skip it because of its
                        // zero key.
                        var noTemplateoptions = new RouteTemplate
                        {
                            EntityKey   = 0,
                            Identifier  = ProjectResources.NoneTemplateCaption
                        };

                        // These defaults are overwritten on the UI thread by the dialog's view
                        // model before they are used.
                        AddToNewRouteIdentifiersView identifiersView       = null;
                        NewRouteIdentifierMethod identifierMethod          = NewRouteIdentifierMethod.TemplateSuffix;
                        NewRouteIdentifierStartFrom identifierStartFrom         = default(NewRouteIdentifierStartFrom);
                        var minDigits              = 0;
                        NewRouteIdentifierPrefixMode identifierPrefixMode      = NewRouteIdentifierPrefixMode.None;
                        var identifierConstantPrefix   = string.Empty;
                        var identifierUseSeparator     = false;

                        // The view is resolved and read on the UI thread because it is a WPF
                        // object. The same instance is populated and shown later.
                        ThreadHelper.RunOnUIAndWait(() =>
                        {
                            identifiersView = _container.Resolve<AddToNewRouteIdentifiersView>();
                            identifierMethod = identifiersView.ViewModel.IdentifierMethod;
                            identifierStartFrom = identifiersView.ViewModel.IdentifierStartFrom;
                            minDigits = identifiersView.ViewModel.MinDigits;
                            identifierPrefixMode = identifiersView.ViewModel.PrefixMode;
                            identifierConstantPrefix = identifiersView.ViewModel.PrefixText;
                            identifierUseSeparator = identifiersView.ViewModel.UseSeparator;
                        });

                        // Reset again just before the dialog opens; the dialog's answers fill
                        // them.
                        var routeToNewIdentifierMap = new Dictionary<long, string>();
                        var routeToDepotMap         = new Dictionary<long, Depot>();
                        var canceledFromPreview     = false;

                        // NotRoutedOrderResults where no template fits
                        List<NotRoutedOrderResult> noTemplateNros;
                        // The no-target orders use key 0 in the identifier, template, pass and
                        // depot maps; their dialog entry is built with BuiltRouteEntityKey 0.
                        long nullKeyPassEntityKey = 0L;
                        // Also 0, so it names the same map slot as nullKeyPassEntityKey when used
                        // with the template map below.
                        long nullKeyTemplateEntityKey = 0L;
                        HashSet<long> noTemplateKeys;

                        // One group per built route that orders were aimed at. Each group becomes
                        // one dialog entry and at most one new route.
                        var rejectedGroups = _targetNotRoutedOrders
                        .Where(nro => nro.TargetRouteEntityKey.HasValue && nro.TargetRouteEntityKey.Value != 0L)
                        .GroupBy(nro => nro.TargetRouteEntityKey.Value)
                        .ToList();

                        // Track which identifiers have been proposed to avoid duplicates in this dialog.
                        var assignedIdentifiers = new HashSet<string>(existingSessionIdentifiers, StringComparer.OrdinalIgnoreCase);

                        // The dialog entries follow the order of the selected orders' first
                        // appearance. The list is sorted by proposed identifier later, before
                        // display.
                        foreach (var group in rejectedGroups)
                        {
                            var targetRouteEntityKey                = group.Key;
                            // The template stays null when no template matched this built route by
                            // identifier.
                            routeToTemplateMap.TryGetValue(targetRouteEntityKey, out var builtRouteTemplate);

                            // Builds the short "orders … will be added" text shown for this entry.
                            var groupOrders                         = GetNotRoutedOrderGroupPreview(group);

                            string baseIdentifier;
                            // Constant mode uses the typed prefix for every group, so uniqueness
                            // rests entirely on the numeric suffix.
                            if (identifierPrefixMode == NewRouteIdentifierPrefixMode.Constant)
                            {
                                baseIdentifier = identifierConstantPrefix;
                            }
                            else if (identifierPrefixMode == NewRouteIdentifierPrefixMode.Depot)
                            {
                                // Resolve the depot from the route template's origin depot key
                                Depot matchedDepot = null;
                                // First choice in Depot mode is the origin depot of the matched
                                // template, when it is positive and was retrieved.
                                if (builtRouteTemplate != null && builtRouteTemplate.OriginDepotEntityKey > 0 &&
                                    allDepotsByKey.TryGetValue(builtRouteTemplate.OriginDepotEntityKey, out var templateDepot))
                                {
                                    matchedDepot = templateDepot;
                                }

                                // Fallback: try to resolve depot from pass common attributes
                                if (matchedDepot == null && routeToPassMap.TryGetValue(targetRouteEntityKey, out var routePass))
                                {
                                    // Otherwise the first depot listed in the pass's depot
                                    // quantities is used. A null list gives null, and an empty
                                    // list gives 0; both are rejected below.
                                    var passDepotKey = routePass.CommonAttributes?.DepotEquipmentTypeQuantities?
                                        .Select(deq => deq.DepotEntityKey).FirstOrDefault();
                                    if (passDepotKey.HasValue && passDepotKey.Value != 0 &&
                                        allDepotsByKey.TryGetValue(passDepotKey.Value, out var passDepot))
                                    {
                                        matchedDepot = passDepot;
                                    }
                                }

                                // With no depot found the base is empty.
                                // GenerateUniqueRouteIdentifier then falls back to a plain number
                                // when the method is TemplateSuffix.
                                baseIdentifier = matchedDepot?.Identifier ?? string.Empty;
                            }
                            else
                            {
                                // Otherwise the base identifier is the template identifier
                                baseIdentifier  = builtRouteTemplate?.Identifier ?? string.Empty;
                            }

                            // The proposal is checked against session identifiers and all earlier
                            // proposals. For example, with separator on and "R12-1" already
                            // present, two groups based on "R12" get "R12-2" and then "R12-3"
                            // under NextSequential.
                            var proposedIdentifier = GenerateUniqueRouteIdentifier(baseIdentifier, assignedIdentifiers,
                                identifierMethod,
                                minDigits,
                                identifierStartFrom,
                                identifierUseSeparator);
                            // Recording the proposal here makes the next group's proposal skip it.
                            assignedIdentifiers.Add(proposedIdentifier);

                            var availableTemplates  = new List<RouteTemplate>();
                            var availableDepots     = new List<Depot>();

                            // Template and depot choices come from this route's pass. A route
                            // without a mapped pass is offered only the placeholder template and
                            // template-derived depots.
                            if (routeToPassMap.TryGetValue(targetRouteEntityKey, out var pass))
                            {
                                foreach (var rsKey in pass.DailyAttributes?.RouteTemplateSetEntityKeys ?? Enumerable.Empty<long>())
                                {
                                    // Templates from several sets are concatenated, so the same
                                    // template can appear more than once if two sets share it.
                                    if (recordSetToRoutesList.TryGetValue(rsKey, out var tmpl))
                                    availableTemplates.AddRange(tmpl);
                                }

                                if (pass.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                                {
                                    // Pass depots that were not retrieved are dropped; each depot
                                    // key appears once.
                                    availableDepots = pass.CommonAttributes.DepotEquipmentTypeQuantities
                                        .Select(deq => deq.DepotEntityKey).Distinct()
                                        .Where(k => allDepotsByKey.ContainsKey(k))
                                        .Select(k => allDepotsByKey[k])
                                        .ToList();
                                }
                            }

                            // The placeholder goes first, so "no template" heads the list.
                            availableTemplates.Insert(0, noTemplateoptions);
                            foreach (var template in availableTemplates)
                            {
                                // Adds the origin depot of each real template when it is not
                                // already offered. This lets the user pick a depot that only a
                                // template refers to.
                                if (template.EntityKey > 0 && template.OriginDepotEntityKey > 0 &&
                                    allDepotsByKey.TryGetValue(template.OriginDepotEntityKey, out var tmplDepot) &&
                                    !availableDepots.Any(d => d.EntityKey == tmplDepot.EntityKey))
                                {
                                    // The entry that follows stores the matched template's
                                    // identifier as its BaseIdentifier whatever the prefix mode.
                                    // It preselects that template or the placeholder, and sets no
                                    // preselected depot.
                                    availableDepots.Add(tmplDepot);
                                }
                            }

                            // Build Entry for UI
                            entries.Add(new NewRouteIdentifierEntry
                            {
                                BuiltRouteEntityKey = group.Key,
                                BaseIdentifier      = builtRouteTemplate?.Identifier ?? string.Empty,
                                OrderPreview        = groupOrders,
                                ProposedIdentifier  = proposedIdentifier,
                                AllDepotsByKey      = allDepotsByKey,
                                AvailableTemplates  = availableTemplates,
                                AvailableDepots     = availableDepots,
                                SelectedTemplate    = builtRouteTemplate ?? noTemplateoptions,
                            });
                        }

                        // Routes where no template fits
                        noTemplateNros = _targetNotRoutedOrders
                        .Where(nro => !nro.TargetRouteEntityKey.HasValue || nro.TargetRouteEntityKey.Value == 0L)
                        .ToList();

                        // All orders without a built route share one entry keyed 0, no matter
                        // which route each order might suit.
                        if (noTemplateNros.Any())
                        {
                            // Grouping by a constant key yields exactly one group, and First is
                            // safe because Any was just checked.
                            var mixedPreview        = GetNotRoutedOrderGroupPreview(noTemplateNros.GroupBy(a => nullKeyPassEntityKey).First());

                            string baseIdentifier;
                            if (identifierPrefixMode == NewRouteIdentifierPrefixMode.Constant)
                            {
                                baseIdentifier = identifierConstantPrefix;
                            }
                            else if (identifierPrefixMode == NewRouteIdentifierPrefixMode.Depot)
                            {
                                // In Depot mode the prefix is the identifier of the first
                                // retrieved depot found in any pass's depot quantities, or empty
                                // when there is none.
                                var prefix = allPassesByKey.Values.Where(p => p.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                                .SelectMany(p => p.CommonAttributes.DepotEquipmentTypeQuantities)
                                .Where(deq => allDepotsByKey.ContainsKey(deq.DepotEntityKey))
                                .Select(deq => allDepotsByKey[deq.DepotEntityKey].Identifier).FirstOrDefault() ?? string.Empty;
                                baseIdentifier = prefix;
                            }
                            else
                            {
                                // Otherwise no base identifier
                                baseIdentifier  = string.Empty;
                            }

                            var proposedIdentifier  = GenerateUniqueRouteIdentifier(baseIdentifier, assignedIdentifiers, identifierMethod,
                                minDigits,
                                identifierStartFrom,
                                identifierUseSeparator);
                            assignedIdentifiers.Add(proposedIdentifier);

                            // This group may choose from every retrieved template, not only from
                            // one pass's sets.
                            var availableTemplates  = new List<RouteTemplate> { noTemplateoptions };
                            availableTemplates.AddRange(allTemplates);

                            // Depots are drawn from all retrieved passes. The first of these
                            // becomes the preselected depot of this entry.
                            var availableDepots = allPassesByKey.Values
                            .Where(p => p.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                            .SelectMany(p => p.CommonAttributes.DepotEquipmentTypeQuantities.Select(deq => deq.DepotEntityKey))
                            .Distinct()
                            .Where(k => allDepotsByKey.ContainsKey(k))
                            .Select(k => allDepotsByKey[k]).ToList();

                            // Same rule as for built-route entries: template origin depots not yet
                            // offered are appended, and the placeholder is skipped.
                            foreach (var template in availableTemplates)
                            {
                                if (template.EntityKey > 0 && template.OriginDepotEntityKey > 0 &&
                                    allDepotsByKey.TryGetValue(template.OriginDepotEntityKey, out var tmplDepot) &&
                                    !availableDepots.Any(d => d.EntityKey == tmplDepot.EntityKey))
                                {
                                    availableDepots.Add(tmplDepot);
                                }
                            }

                            // Build Entry for mixed UI
                            entries.Add(new NewRouteIdentifierEntry
                            {
                                BuiltRouteEntityKey = 0,
                                BaseIdentifier      = string.Empty,
                                OrderPreview        = mixedPreview,
                                ProposedIdentifier  = proposedIdentifier,
                                AllDepotsByKey      = allDepotsByKey,
                                AvailableTemplates  = availableTemplates,
                                AvailableDepots     = availableDepots,
                                SelectedDepot       = availableDepots.FirstOrDefault(),
                                SelectedTemplate    = noTemplateoptions
                            });
                        }

                        ThreadHelper.RunOnUIAndWait(() =>
                        {
                            // With no entries there is nothing to show. The user gets the error
                            // message, and the flag stops the background work right after this
                            // call.
                            if (entries.Count == 0)
                            {
                                _userMessageService.ShowMessage(ProjectResources.AddToNewRouteErrorMessage, ProjectResources.AddToNewRouteCaption, null);
                                couldNotPlaceOnTemplate = true;
                            }
                        });

                        if (couldNotPlaceOnTemplate)
                        {
                            // Leaves the background lambda; no routes are created and the
                            // selection is untouched.
                            return;
                        }

                        // Display dialog box to user
                        entries = entries.OrderBy(e => e.ProposedIdentifier).ToList();

                        // Reset so a half-filled map from earlier code cannot leak into the
                        // dialog's answers.
                        routeToNewIdentifierMap     = new Dictionary<long, string>();
                        routeToDepotMap             = new Dictionary<long, Depot>();
                        canceledFromPreview         = false;

                        ThreadHelper.RunOnUIAndWait(() =>
                        {
                            using (new ApplicationWaitService())
                            {
                                // The dialog receives the sorted entries and the session
                                // identifiers, presumably to check identifiers the user edits.
                                identifiersView.ViewModel.Populate(entries, existingSessionIdentifiers);
                                // The dialog's answers are read right after AddView returns, so
                                // this code depends on AddView coming back only once the dialog
                                // has been answered.
                                RegionTool.AddView(identifiersView, null);
                                if (identifiersView.ViewModel.IsCancelled)
                                {
                                    // User canceled
                                    canceledFromPreview = true;
                                    // Returns from the UI delegate only; the flag checked after it
                                    // stops the background lambda.
                                    return;
                                }

                                // Read before the maps so that a later results view honours the
                                // user's choice.
                                reviewRoutes             = identifiersView.ViewModel.ReviewRoutes;

                                // Get user's input
                                routeToNewIdentifierMap  = identifiersView.ViewModel.GetIdentifierMap();
                                // Replaces the automatic template matches from earlier. From here
                                // on, only templates returned by the dialog are used.
                                routeToTemplateMap       = identifiersView.ViewModel.GetTemplateMap();
                                routeToDepotMap          = identifiersView.ViewModel.GetDepotMap();

                            }
                        });

                        // A cancelled dialog leaves all orders unrouted and the selection
                        // unchanged.
                        if (canceledFromPreview)
                        {
                            return;
                        }

                        // fallbacks for the null-key pass group
                        foreach (var nro in _targetNotRoutedOrders.Where(nro => !nro.TargetRouteEntityKey.HasValue))
                        {
                            // Null targets become 0 so that the later grouping on
                            // TargetRouteEntityKey.Value works and these orders fall in the key-0
                            // group. This changes the shared result objects themselves.
                            nro.TargetRouteEntityKey = nullKeyPassEntityKey;
                        }

                        // When the user picked a template for the key-0 group, the pass for that
                        // group is chosen as the first retrieved pass whose daily attributes list
                        // a set containing that template.
                        if (includeTemplate &&
                            routeToTemplateMap.TryGetValue(nullKeyPassEntityKey, out var nullKeyTemplate))
                        {
                            // FirstOrDefault on a dictionary returns a default pair with a null
                            // Value when nothing matches, hence the Value test.
                            var telsavelEntry = recordSetToRoutesList.FirstOrDefault(kvp => kvp.Value.Any(t => t.EntityKey == nullKeyTemplate.EntityKey));
                            if (telsavelEntry.Value != null)
                            {
                                var templatePass = allPassesByKey.Values.FirstOrDefault(p => p.DailyAttributes?.RouteTemplateSetEntityKeys?.Contains(telsavelEntry.Key) == true);
                                if (templatePass != null)
                                {
                                    routeToPassMap[nullKeyPassEntityKey] = templatePass;
                                }
                            }
                        }

                        // When no template was picked for key 0, the group takes the first pass
                        // from the saved settings that was retrieved as a DailyPass. This branch
                        // and the one above cannot both run, since they test the same key in
                        // opposite ways.
                        if (includeTemplate && !routeToTemplateMap.ContainsKey(nullKeyTemplateEntityKey))
                        {
                            var configuredPass = _container.Resolve<RoutingPersistableSettings>().CreateRoutesViewSettings?.SelectedPasses?.Select(p =>
                            {
                                allPassesByKey.TryGetValue(p.EntityKey, out var foundPass);
                                return foundPass;
                            }).FirstOrDefault(p => p != null);

                            if (configuredPass != null)
                            {
                                routeToPassMap[nullKeyPassEntityKey] = configuredPass;
                            }
                        }

                        // Entries that have no template selected
                        noTemplateKeys = routeToNewIdentifierMap.Keys.Where(k => !routeToTemplateMap.ContainsKey(k)).ToHashSet();

                        // Orders whose group ended with no template go to best-cost routing. This
                        // is materialised with ToList before the template step clears the shared
                        // selection list, which would leave a deferred query with nothing.
                        var noTemplateTarget = _targetNotRoutedOrders.Where(nro => nro.TargetRouteEntityKey.HasValue &&
                            noTemplateKeys.Contains(nro.TargetRouteEntityKey.Value)).ToList();

                        // Move orders to new routes (from templates)
                        result = MoveOrdersToNewTemplateRoutes(routeToTemplateMap, routeToNewIdentifierMap, routeToPassMap, builtOrDispatchRoutes);

                        // Move remaining orders to best-cost routes (from neutral option)
                        if (noTemplateTarget.Any())
                        {
                            // Routes and stop keys from the best-cost pass are merged into the
                            // template result, so the final check and the results view see both.
                            var bestCostResult = MoveOrdersToNewBestCostRoutes(noTemplateTarget, routeToNewIdentifierMap, routeToPassMap, routeToDepotMap);

                            result.CreatedRoutes.AddRange(bestCostResult.CreatedRoutes);
                            foreach (var key in bestCostResult.UpdatedStopEntityKeys)
                                result.UpdatedStopEntityKeys.Add(key);
                        }

                        // The final message and the optional review run on the UI thread.
                        ThreadHelper.RunOnUIAndWait(() =>
                        {
                            // Success needs at least one created route and one stop key; otherwise
                            // the user sees the same error as for an empty dialog.
                            if (!result.CreatedRoutes.Any() || !result.UpdatedStopEntityKeys.Any())
                            {
                                _userMessageService.ShowMessage(ProjectResources.AddToNewRouteErrorMessage, ProjectResources.AddToNewRouteCaption);
                                return;
                            }

                            // The results view opens only if the user asked to review the routes
                            // in the dialog.
                            if (reviewRoutes)
                                OpenNewRouteResultsView(result);
                        });
                    },
                    true);
                }
            }
        }

        // Concats NotRoutedOrderResult numbers in groups for display in New Route dialog box
        private string GetNotRoutedOrderGroupPreview(IGrouping<long, NotRoutedOrderResult> group)
        {
            // One order gives the singular title with its identifier, and two or three are listed
            // in full. More than three show the first three followed by an ellipsis. For example,
            // orders A to E give the plural title with "A, B, C, …".
            var identifiers = group.Select(nro => nro.OrderIdentifier).ToList();

            string moveMessage;
            if (identifiers.Count == 1)
                moveMessage = Order.EntityTypeAttributes.TitleSingular + " " + identifiers.First() + " " + ProjectResources.WillBeAddToNewRouteText;
            else if (identifiers.Count <= 3)
                moveMessage = Order.EntityTypeAttributes.TitlePlural + " " + string.Join(", ", identifiers) + " " + ProjectResources.WillBeAddToNewRouteText;
            else
                moveMessage = Order.EntityTypeAttributes.TitlePlural + " " + string.Join(", ", identifiers.Take(3)) + ", … " + ProjectResources.WillBeAddToNewRouteText;

            return moveMessage;
        }

        private List<Route> GetAllRoutesForSession()
        {
            // Matches routes by the entity key of the session held in
            // RoutingSessionContext.Current.
            var filter = new EqualToExpression
            {
                PropertyName    = "RoutingSession.EntityKey",
                Value           = RoutingSessionContext.Current.Session.EntityKey
            };

            // Uses the paged retrieval with all route properties, since callers read Identifier,
            // EntityKey, PassEntityKey, StartTime and Equipment.
            return _routeDataService.RetrievePaged(new List<SimpleExpressionBase> { filter }, ManifestPropertyOptionsTool.RoutesWithAllProperties);
        }

        /// <summary>
        /// The candidate number starts either at 1 or after the highest existing number for this
        /// base. The loop then steps upward until no existing identifier carries the same number,
        /// so uniqueness is judged by number rather than by exact text. For example, base "R12",
        /// separator on, two digits and NextSequential against {"R12-01", "R12-03"} start at 4 and
        /// give "R12-04". Starting from 1, "R12-01" is taken, so "R12-02" is returned.
        /// </summary>
        private string GenerateUniqueRouteIdentifier(string baseIdentifier, HashSet<string> existingIdentifiers, NewRouteIdentifierMethod method, int minDigits, NewRouteIdentifierStartFrom startFrom, bool useSeparator)
        {
            // Numeric: purely numeric
            // Prefixed Suffix: Number appended with optional separator
            var effectiveMethod = (method == NewRouteIdentifierMethod.TemplateSuffix && string.IsNullOrEmpty(baseIdentifier)) ? NewRouteIdentifierMethod.Numeric : method;

            // Used for suffix detection, withexplicit separator so "TEMPLATE1" doesn't match "TEMPLATE10"
            var effectiveBaseId = effectiveMethod == NewRouteIdentifierMethod.Numeric ? string.Empty : baseIdentifier;
            // No separator is expected in numeric mode, because the whole identifier is the
            // number.
            var effectiveSeparator = effectiveMethod == NewRouteIdentifierMethod.Numeric ? false : useSeparator;

            // Scan for Start Number
            int sequenceNumber;
            // Numeric mode looks only at identifiers that parse entirely as integers.
            if (effectiveMethod == NewRouteIdentifierMethod.Numeric)
            {
                // For example, existing {"3", "10", "R5"} start at 11 under NextSequential; any
                // other start option begins at 1.
                sequenceNumber = startFrom == NewRouteIdentifierStartFrom.NextSequential ? ComputeNextSequentialStart(existingIdentifiers) : 1;
            }
            else
            {
                // In this branch baseIdentifier and useSeparator equal their effective
                // counterparts, so the start scan and the in-use check match the same identifiers.
                sequenceNumber = startFrom == NewRouteIdentifierStartFrom.NextSequential ? ComputeNextPrefixSuffixStart(existingIdentifiers, baseIdentifier, useSeparator) : 1;
            }

            string identifier;
            do
            {
                // Pads to minDigits with zeros but never truncates: 7 with minDigits 3 gives
                // "007", and 1234 stays "1234". A negative minDigits is treated as 0.
                var paddedSequence = sequenceNumber.ToString().PadLeft(Math.Max(0, minDigits), '0');
                if (effectiveMethod == NewRouteIdentifierMethod.Numeric)
                {
                    identifier = paddedSequence;
                }
                else
                {
                    // The separator is a hyphen, matching the prefix that ExtractMatchingSuffix
                    // expects in separator mode.
                    identifier = useSeparator ? $"{baseIdentifier}-{paddedSequence}" : $"{baseIdentifier}{paddedSequence}";
                }
                // Incremented before the check, so the check passes sequenceNumber - 1, the number
                // just used. If that number is taken, the loop retries with the next one.
                sequenceNumber++;
            }
            while (IsPrefixedSuffixInUse(existingIdentifiers, effectiveBaseId, effectiveSeparator, sequenceNumber - 1));

            // The loop ends because the candidate grows on each pass while the set of existing
            // identifiers is fixed.
            return identifier;
        }

        // Returns the number that follows baseId in id, or null
        private static int? ExtractMatchingSuffix(string id, string baseId, bool useSeparator)
        {
            // Pure-numeric mode: no base prefix to strip, just parse the whole id.
            if (string.IsNullOrEmpty(baseId))
            {
                // The whole identifier must parse, so "R5" gives null and "12" gives 12.
                return int.TryParse(id, out var n) ? n : (int?)null;
            }

            // Explicit separator: e.g. "TEMPLATE-1" or "TEMPLATE-12"
            if (useSeparator)
            {
                // For base "R12" this expects the prefix "R12-" in any letter case, matching the
                // case-insensitive sets used by the callers.
                var expectedPrefix = $"{baseId}-";
                if (!id.StartsWith(expectedPrefix, StringComparison.OrdinalIgnoreCase))
                    return null;

                // Text after the prefix must parse as an integer, so "R12-3A" gives null.
                return int.TryParse(id.Substring(expectedPrefix.Length), out var n) ? n : (int?)null;
            }

            // Flush suffix: StartsWith, not Contains
            if (!id.StartsWith(baseId, StringComparison.OrdinalIgnoreCase))
                return null;

            // Without a separator the remainder right after the base is parsed. For example, base
            // "R1" and id "R12" give 2, so "R12" counts as R1's number 2.
            return int.TryParse(id.Substring(baseId.Length), out var result) ? result : (int?)null;
        }

        /// <summary>
        /// Returns one more than the largest matching number, or 1 when nothing matches. For
        /// example, base "R12" with separator over {"R12-2", "R12-7", "X-9"} gives 8.
        /// </summary>
        private static int ComputeNextPrefixSuffixStart(HashSet<string> existingIdentifiers, string baseId, bool useSeparator)
        {
            var maxSequence = 0;
            foreach (var id in existingIdentifiers)
            {
                var n = ExtractMatchingSuffix(id, baseId, useSeparator);
                if (n.HasValue && n.Value > maxSequence)
                    maxSequence = n.Value;
            }
            return maxSequence + 1;
        }

        /// <summary>
        /// Only identifiers that are whole integers count. Mixed identifiers such as "R5" are
        /// ignored.
        /// </summary>
        private int ComputeNextSequentialStart(HashSet<string> existingIdentifiers)
        {
            var maxSequence = 0;
            foreach (var id in existingIdentifiers)
            {
                if (int.TryParse(id, out var n) && n > maxSequence)
                    maxSequence = n;
            }
            return maxSequence + 1;
        }

        /// <summary>
        /// Returns true as soon as any existing identifier carries the candidate number under the
        /// same base rules. Because of this, "R12-1" and "R12-01" both count as number 1.
        /// </summary>
        private static bool IsPrefixedSuffixInUse(HashSet<string> existingIdentifiers, string baseId, bool useSeparator, int candidate)
        {
            foreach (var id in existingIdentifiers)
            {
                var n = ExtractMatchingSuffix(id, baseId, useSeparator);
                if (n.HasValue && n.Value == candidate)
                    return true;
            }
            return false;
        }

        // Generic helper that retrieves entities by key in batches.
        private List<T> RetrieveInBatches<T>(IEntityDataService<T> dataService, List<long> entityKeys, int batchSize = 500)
        {
            // An empty key list makes no service calls and returns an empty list.
            var result = new List<T>();
            // With 1201 keys and the default size, the service is called with 500, 500 and then
            // 201 keys.
            for (var i = 0; i < entityKeys.Count; i += batchSize)
            {
                var batch   = entityKeys.Skip(i).Take(batchSize).ToList();
                // The three trailing arguments are fixed for every batch; batches are requested
                // one after another.
                var entries = dataService.RetrieveEntitiesByKeys(batch, null, null, false);
                // A batch that returns null is skipped rather than ending the retrieval.
                if (entries != null)
                    result.AddRange(entries);
            }
            return result;
        }

        /// <summary>
        /// Opens the built-route results manifest in the workspace region, passing the move result
        /// as the view parameter.
        /// </summary>
        private void OpenResultsView(InsertOnBuiltRouteResult result)
        {
            var openViewCommand         = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType    = typeof (InsertOnBuiltRoutesResultsManifestView);
            openViewCommand.OpenViewParameter = result;
            openViewCommand.Execute(null);
        }

        /// <summary>
        /// Same as OpenResultsView but for the new-route results manifest; it is called on the UI
        /// thread from AddToNewRouteExecute.
        /// </summary>
        private void OpenNewRouteResultsView(InsertOnNewRouteResult result)
        {
            var openViewCommand         = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType    = typeof(InsertOnNewRoutesResultsManifestView);
            openViewCommand.OpenViewParameter = result;
            openViewCommand.Execute(null);
        }

        /// <summary>
        /// Runs on the caller's thread and updates the bound collection directly; it is called from
        /// the command without a background step.
        /// </summary>
        private InsertOnBuiltRouteResult MoveOrdersToRoutes(List<long> routeEntityKeys)
        {
            var result          = new InsertOnBuiltRouteResult();
            var updatedRoutes   = RetrieveRoutes(routeEntityKeys, ManifestPropertyOptionsTool.RoutesWithStops);
            // Records each serviceable stop's order count before the move. Stops found after the
            // move are looked up against these keys through Stop's equality and hash code.
            var stopsBeforeMove = updatedRoutes.Where(route => route.Stops.Any()).SelectMany(route => route.Stops.OfType<ServiceableStop>()).ToDictionary(stop => (Stop) stop, stop => stop.NumberOfOrders);
            // All selected orders are fetched in one call and then split by target route below.
            var orders          = RetrieveOrders(_targetNotRoutedOrders.Select(nro => nro.OrderEntityKey).ToList());

            // Groups order keys by target route; each group is moved onto its route in one call.
            foreach (var group in _targetNotRoutedOrders.GroupBy(grp => grp.TargetRouteEntityKey.Value, grp => grp.OrderEntityKey))
            {
                // A target route that was not retrieved is skipped, and its orders are not moved.
                var route = updatedRoutes.SingleOrDefault(r => r.EntityKey == group.Key);
                if (route != null)
                {
                    var groupOrders = orders.Where(o => group.Contains(o.EntityKey)).ToList();

                    // Places the group with the MinimizeDeliveryTime goal, letting the service
                    // choose each order's position.
                    _routeManipulationService.MoveOrdersToRoute(groupOrders, route, AutomaticPlacement.AutomaticPlacementGoal.MinimizeDeliveryTime, true);

                    // Reloaded with stops to see the effect of the move. If the reload returns
                    // null, the method returns at once without touching the unrouted list or the
                    // selection.
                    route = _routeDataService.RetrieveEntityByKey(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, false, null);
                    if (route == null)
                        return result;

                    // A stop counts as updated if it is new or its order count changed. For
                    // example, a stop that went from 2 orders to 3 is included, while an untouched
                    // stop with 2 is not.
                    foreach (var stop in route.Stops.OfType<ServiceableStop>().Where(stop => !stopsBeforeMove.ContainsKey(stop) || stopsBeforeMove[stop] != stop.NumberOfOrders))
                        result.UpdatedStopEntityKeys.Add(stop.EntityKey);

                    result.UpdatedRoutes.Add(route);
                }
            }
            // Removes the whole selection from the bound unrouted list once the loop completes.
            NotRoutedOrderResults.RemoveRange(_targetNotRoutedOrders, true);
            // The count is taken here, before the Clear below empties the same list; reversed,
            // nothing would be subtracted.
            NumberOfOrdersNotRouted -= _targetNotRoutedOrders.Count;
            SelectedNotRoutedOrderResults.Clear();
            FireSelectedNotRoutedOrdersInserted();

            return result;
        }

        // Assigns rejected orders to new routes with user assigned identifiers and depots
        private InsertOnNewRouteResult MoveOrdersToNewTemplateRoutes(Dictionary<long, RouteTemplate> routeToTemplateMap, Dictionary<long, string> routeToNewIdentifierMap, Dictionary<long, DailyPass> routeToPassMap, List<Route> builtRoutes)
        {
            var result      = new InsertOnNewRouteResult();
            // All selected orders are fetched, including those without a target; only orders
            // present in a group are used below.
            var orders      = RetrieveOrders(_targetNotRoutedOrders.Select(nro => nro.OrderEntityKey).ToList());
            // Deferred grouping of the selection by target key. Null keys were turned into 0
            // earlier, so the key-0 group is included here.
            var byTargetKey = _targetNotRoutedOrders.Where(nro => nro.TargetRouteEntityKey.HasValue).GroupBy(grp => grp.TargetRouteEntityKey.Value, grp => grp);

            var invalidEquipmentMessage = string.Empty;
            // The first pass drops groups without a template or with template equipment that
            // cannot be found. ToList snapshots the groups, so replacing byTargetKey inside the
            // loop does not disturb the iteration.
            foreach (var group in byTargetKey.ToList())
            {
                var targetRouteEntityKey = group.Key;
                if (!routeToTemplateMap.TryGetValue(targetRouteEntityKey, out var templateIdentifier))
                {
                    _logger.LogDebug($"No matching route template found for built route {targetRouteEntityKey}. Skipping.");
                    var allGroups = byTargetKey.ToList();
                    allGroups.RemoveAll(g => g.Key == targetRouteEntityKey);
                    byTargetKey = allGroups;
                }
                else if (templateIdentifier.Equipment != null && templateIdentifier.Equipment.Any())
                {
                    // Messages for every failing template accumulate in one string, so a single
                    // error dialog lists them all.
                    if (!VerifyRouteTemplateEquipment(templateIdentifier, ref invalidEquipmentMessage))
                    {
                        var allGroups = byTargetKey.ToList();
                        allGroups.RemoveAll(g => g.Key == targetRouteEntityKey);
                        byTargetKey = allGroups;
                    }
                }
            }

            // The collected equipment errors are shown once on the UI thread before any route is
            // created.
            if (!string.IsNullOrEmpty(invalidEquipmentMessage))
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    _userMessageService.ShowErrorMessage(ProjectResources.RouteTemplateMissingEquipmentTitle, invalidEquipmentMessage, null);
                });

            // Iterates the filtered groups. The template lookup is repeated so that a missing
            // entry is still skipped safely.
            foreach (var group in byTargetKey)
            {
                var targetRouteEntityKey = group.Key;
                if (!routeToTemplateMap.TryGetValue(targetRouteEntityKey, out var mappedTemplate))
                {
                    _logger.LogDebug($"No matching route template found for built route {targetRouteEntityKey}. Skipping.");
                    continue;
                }

                // Retrieve the full Route Template with all data
                var templateDataService = _container.Resolve<RouteTemplateDataService>();
                // The mapped template may be a lighter copy, so the full template, including its
                // stops, is fetched before the route is built from it.
                var routeTemplate = templateDataService.RetrieveEntityByKey(mappedTemplate.EntityKey, null, false, null);

                if (routeTemplate == null)
                {
                    _logger.LogDebug($"Could not retrieve route template {mappedTemplate.EntityKey}. Skipping.");
                    continue;
                }

                // Sequence of locations in the route template
                var locationSequence = new Dictionary<long, int>();
                // Maps each service location to the index of its first serviceable stop in the
                // template; later stops at the same location keep the first index.
                if (routeTemplate.Stops != null)
                {
                    var serviceableStops = routeTemplate.Stops.OfType<ServiceableStopTemplate>().ToList();
                    for (var i = 0; i < serviceableStops.Count; i++)
                    {
                        var locKey = serviceableStops[i].ServiceLocationEntityKey;
                        if (!locationSequence.ContainsKey(locKey))
                            locationSequence[locKey] = i;
                    }
                }

                //Sequence the orders to the relation of the stops in the route template
                var groupNotRoutedOrders    = group.ToList();
                // Orders whose primary task's location appears in the template follow the
                // template's stop order; the rest go last. For example, template locations L5 (0)
                // and L9 (1) sort orders at L9, L2 and L5 as L5, L9, L2. OrderBy is stable, so
                // ties keep retrieval order.
                var groupOrders             = orders
                .Where(o => groupNotRoutedOrders.Any(nro => nro.OrderEntityKey == o.EntityKey))
                .OrderBy(o => o.PrimaryTask != null && o.PrimaryTask.EntityKey > 0 && locationSequence.TryGetValue(o.PrimaryTask.LocationEntityKey, out var seq) ? seq : int.MaxValue)
                .ToList();

                // A group whose orders were not retrieved creates no route.
                if (groupOrders.Any())
                {
                    // The session date supplies the calendar day of the new route's start time.
                    var todayDate              = RoutingSessionContext.Current.Session.SessionDateValue;
                    var existingBuiltRoute     = builtRoutes.FirstOrDefault(r => r.EntityKey == targetRouteEntityKey);
                    // A group aimed at a real route must have that route among the built routes;
                    // the key-0 group goes ahead without one.
                    if (existingBuiltRoute == null && targetRouteEntityKey != 0)
                    {
                        // This should have already been validated, but being defensive
                        _logger.LogDebug($"No built route found for target route {targetRouteEntityKey}. Skipping.");
                        continue;
                    }

                    DateTime routeStartDateTime;
                    // The template's start time of day is placed on the session date. For example,
                    // a template start of 07:30 gives 07:30 on the session day.
                    if (routeTemplate.Start.HasValue)
                    {
                        routeStartDateTime = todayDate.Date.Add(routeTemplate.Start.Value.TimeOfDay);
                    }
                    else if (existingBuiltRoute?.StartTime != null)
                    {
                        // Otherwise the built route's start is copied unchanged, including its
                        // date.
                        routeStartDateTime = existingBuiltRoute.StartTime.Value;
                    }
                    else
                    {
                        // With neither start available, the group is left unrouted.
                        _logger.LogDebug($"Built route {targetRouteEntityKey} has no StartTime and the route template has no Start. Skipping.");
                        continue;
                    }

                    // Equipment, identifier, pass and route times come from the template, the
                    // built route and the dialog maps, in the precedence set by
                    // BuildNewRouteFromRouteTemplateAndBuiltRoute.
                    var newRoute = BuildNewRouteFromRouteTemplateAndBuiltRoute(routeStartDateTime, routeToNewIdentifierMap, routeToPassMap, routeTemplate, targetRouteEntityKey, existingBuiltRoute);

                    Route createdRoute = null;
                    // The created route is returned through the ref argument; it stays null when
                    // creation yields nothing.
                    _routeDataService.Create(new List<Route> { newRoute }, ref createdRoute);

                    if (createdRoute == null)
                    {
                        _logger.LogDebug($"Failed to create new route from template {routeTemplate.Identifier}. Skipping.");
                        continue;
                    }

                    // Orders are handed over in the template-based order sorted above.
                    _routeManipulationService.MoveOrdersToStartOfRoute(groupOrders, createdRoute);

                    // Retrieve the route again with its stops and actions
                    createdRoute = _routeDataService.RetrieveEntityByKey(createdRoute.EntityKey, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, false, null);
                    // Reloaded with stops, actions and quantities; the actions are needed below to
                    // learn which orders were placed.
                    if (createdRoute == null)
                    {
                        _logger.LogDebug($"Failed to retrieve route after moving orders from template {routeTemplate.Identifier}. Skipping.");
                        continue;
                    }

                    // On a newly created route every serviceable stop counts as updated.
                    foreach (var stop in createdRoute.Stops.OfType<ServiceableStop>())
                        result.UpdatedStopEntityKeys.Add(stop.EntityKey);

                    result.CreatedRoutes.Add(createdRoute);
                }
            }

            // Collects the order keys of every action on every new route. Only those orders are
            // treated as placed.
            var processedOrders = result.CreatedRoutes.Where(r => r.Stops != null)
                                  .SelectMany(r => r.Stops.OfType<ServiceableStop>())
                                  .Where(s => s.Actions != null)
                                  .SelectMany(s => s.Actions)
                                  .Select(a => a.OrderEntityKey)
                                  .ToHashSet();

            // Selected orders that did not end up on a route stay in the unrouted list.
            var processedNotRoutedOrders = _targetNotRoutedOrders.Where(nro => processedOrders.Contains(nro.OrderEntityKey)).ToList();
            if (processedNotRoutedOrders.Any())
            {
                // The bound collection and the counter are changed on the UI thread because this
                // method runs on the background thread.
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    NotRoutedOrderResults.RemoveRange(processedNotRoutedOrders, true);
                    NumberOfOrdersNotRouted -= processedNotRoutedOrders.Count;
                });
            }

            // Clears the selection and raises the event even when no route was created. Orders
            // meant for best-cost routing were already copied to their own list before this runs.
            ThreadHelper.RunOnUIAndWait(() =>
            {
                SelectedNotRoutedOrderResults.Clear();
                FireSelectedNotRoutedOrdersInserted();
            });

            return result;
        }

        /// <summary>
        /// Creates one route per group without a template, using the identifier, pass and depot the
        /// dialog and fallbacks provided, and lets the service place orders by cost.
        /// </summary>
        private InsertOnNewRouteResult MoveOrdersToNewBestCostRoutes(List<NotRoutedOrderResult> noTemplateNros, Dictionary<long, string> routeToNewIdentifierMap, Dictionary<long, DailyPass> routeToPassMap, Dictionary<long, Depot> routeToDepotMap)
        {
            var result = new InsertOnNewRouteResult();
            if (!noTemplateNros.Any())
                return result;

            // If none of the orders can be fetched, nothing is created and the selection is left
            // as it is.
            var orders = RetrieveOrders(noTemplateNros.Select(nro => nro.OrderEntityKey).ToList());
            if (!orders.Any())
                return result;

            // The session date supplies the day for a pass-based start time.
            var sessionDate = RoutingSessionContext.Current.Session.SessionDateValue;

            // Safe to read Value here because null targets were set to 0 before this method is
            // called.
            foreach (var group in noTemplateNros.GroupBy(nro => nro.TargetRouteEntityKey.Value))
            {
                var targetRouteEntityKey = group.Key;

                // A group needs a dialog identifier, a pass and a depot. A group missing any of
                // them is logged and skipped, and its orders stay unrouted.
                if (!routeToNewIdentifierMap.TryGetValue(targetRouteEntityKey, out var newRouteIdentifier))
                {
                    _logger.LogDebug($"No identifier found for no-template group {targetRouteEntityKey}. Skipping.");
                    continue;
                }

                // For the key-0 group the pass comes from the template-pass or settings-pass
                // fallback; without either, this skips.
                if (!routeToPassMap.TryGetValue(targetRouteEntityKey, out var pass))
                {
                    _logger.LogDebug($"No pass found for no-template group {targetRouteEntityKey}. Skipping.");
                    continue;
                }

                if (!routeToDepotMap.TryGetValue(targetRouteEntityKey, out var depot))
                {
                    _logger.LogDebug($"No depot found for no-template group {targetRouteEntityKey}. Skipping.");
                    continue;
                }

                // Start time from the pass start on the session date, when the pass has one
                DateTime? routeStartDateTime = null;
                // A null CommonAttributes makes the comparison false, so the route gets no start
                // time.
                if (pass.CommonAttributes?.Start.HasValue == true)
                    routeStartDateTime = sessionDate.Date.Add(pass.CommonAttributes.Start.Value.TimeOfDay);

                // Route equipment from pass Depot Equipment Types for the targeted depot
                RouteEquipmentBase[] routeEquipment = null;
                // At most one equipment type is attached: the first distinct type that the pass
                // lists for the chosen depot.
                if (pass.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                {
                    routeEquipment = pass.CommonAttributes.DepotEquipmentTypeQuantities
                    .Where(deq => deq.DepotEntityKey == depot.EntityKey)
                    .Select(deq => deq.EquipmentTypeEntityKey).Distinct().Take(1)
                    .Select(etk => new RouteEquipmentType { EquipmentTypeEntityKey = etk })
                    .ToArray();
                }

                // The new route starts in the Building phase and Undispatched, with no times other
                // than the start. It begins and ends at the chosen depot and is tied to the
                // current session.
                var newRoute = new Route
                {
                    Identifier      = newRouteIdentifier,
                    StartTime       = routeStartDateTime.HasValue ? new QualityPairedDateTime { Value = routeStartDateTime.Value } : null,
                    PlannedStartTime= routeStartDateTime,
                    Phase           = RoutePhase.Building,
                    State           = RouteState.None,
                    Status          = RouteStatus.Undispatched,
                    DepartureTime   = null,
                    PlannedDepartureTime = null,
                    ArrivalTime     = null,
                    PlannedArrivalTime   = null,
                    CompleteTime    = null,
                    PlannedCompleteTime  = null,
                    PassEntityKey                = pass.EntityKey,
                    OriginDepotEntityKey         = depot.EntityKey,
                    DestinationDepotEntityKey    = depot.EntityKey,
                    RoutingSessionEntityKey      = RoutingSessionContext.Current.Session.EntityKey,
                    RoutingSessionDate           = RoutingSessionContext.Current.Session.StartDate,
                    RoutingSessionDescription    = RoutingSessionContext.Current.Session.Description,
                    Equipment                    = routeEquipment,
                };

                // Stamp the active router/dispatcher so the route is complete
                if (!ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid)
                {
                    // Runs only when the admin session is not valid. The current user is then
                    // stamped as both router and dispatcher.
                    var currentUserSession      = _container.Resolve<UserSession>();
                    newRoute.RouterEntityKey    = currentUserSession.User.EntityKey;
                    newRoute.RouterName         = currentUserSession.User.Name;
                    newRoute.DispatcherEntityKey= currentUserSession.User.EntityKey;
                    newRoute.DispatcherName     = currentUserSession.User.Name;
                }

                Route createdRoute = null;
                // The created route comes back through the ref argument and is null when creation
                // yields nothing.
                _routeDataService.Create(new List<Route> { newRoute }, ref createdRoute);

                // A failed creation skips only this group; the others continue.
                if (createdRoute == null)
                {
                    _logger.LogDebug($"Failed to create best-cost route '{newRouteIdentifier}'.");
                    continue;
                }

                // Move orders using CostDeviation goal
                var groupOrders = orders.Where(o => group.Any(nro => nro.OrderEntityKey == o.EntityKey)).ToList();

                // Uses the CostDeviation goal, unlike the built-route path, which minimises
                // delivery time.
                _routeManipulationService.MoveOrdersToRoute(groupOrders, createdRoute, AutomaticPlacement.AutomaticPlacementGoal.CostDeviation, true);

                // Reloaded with actions so the placed orders can be read below.
                createdRoute = _routeDataService.RetrieveEntityByKey(createdRoute.EntityKey, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, false, null);
                if (createdRoute == null)
                {
                    _logger.LogDebug($"Failed to retrieve best-cost route '{newRouteIdentifier}' after moving orders. Skipping.");
                    continue;
                }

                // Every serviceable stop of a new route is reported as updated.
                foreach (var stop in createdRoute.Stops.OfType<ServiceableStop>())
                    result.UpdatedStopEntityKeys.Add(stop.EntityKey);

                result.CreatedRoutes.Add(createdRoute);
            }

            // Only orders found in the new routes' actions count as placed and leave the unrouted
            // list.
            var processedOrders = result.CreatedRoutes.Where(r => r.Stops != null)
                                  .SelectMany(r => r.Stops.OfType<ServiceableStop>())
                                  .Where(s => s.Actions != null)
                                  .SelectMany(s => s.Actions)
                                  .Select(a => a.OrderEntityKey)
                                  .ToHashSet();

            var processedNros = noTemplateNros.Where(nro => processedOrders.Contains(nro.OrderEntityKey)).ToList();
            if (processedNros.Any())
            {
                // The bound collection and the counter change on the UI thread because this runs
                // on the background thread.
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    NotRoutedOrderResults.RemoveRange(processedNros, true);
                    NumberOfOrdersNotRouted -= processedNros.Count;
                });
            }

            // Clears the selection and raises the event again, after the template step already did
            // so.
            ThreadHelper.RunOnUIAndWait(() =>
            {
                SelectedNotRoutedOrderResults.Clear();
                FireSelectedNotRoutedOrdersInserted();
            });

            return result;
        }

        /// <summary>
        /// Equipment is taken from the template first, then from the built route, and only then
        /// from the pass's first equipment type. Each template or route equipment entry is copied
        /// into a new route equipment object of the matching kind; entries of any other kind are
        /// dropped.
        /// </summary>
        private Route BuildNewRouteFromRouteTemplateAndBuiltRoute(DateTime? routeStartDateTime, Dictionary<long, string> routeToNewIdentifierMap, Dictionary<long, DailyPass> routeToPassMap, RouteTemplate fullRouteTemplate, long targetRouteEntityKey, Route builtRoute)
        {
            RouteEquipmentBase[] routeEquipment = null;
            // Template equipment wins whenever the template lists any, even when a built route
            // exists.
            if (fullRouteTemplate.Equipment != null && fullRouteTemplate.Equipment.Any())
            {
                routeEquipment = fullRouteTemplate.Equipment
                .Select(e => (RouteEquipmentBase)(e is RouteTemplateEquipmentType et
                ? new RouteEquipmentType { EquipmentTypeEntityKey = et.EquipmentTypeEntityKey }
                : e is RouteTemplateEquipment eq ? new RouteEquipment { EquipmentEntityKey = eq.EquipmentEntityKey } : null)).Where(e => e != null).ToArray();
            }
            else if (builtRoute != null)
            {
                // A built route with null equipment leaves the new route's equipment null.
                routeEquipment = builtRoute.Equipment?
                .Select(e => (RouteEquipmentBase)(e is RouteEquipmentType et
                ? new RouteEquipmentType { EquipmentTypeEntityKey = et.EquipmentTypeEntityKey }
                : e is RouteEquipment eq ? new RouteEquipment { EquipmentEntityKey = eq.EquipmentEntityKey } : null)).Where(e => e != null).ToArray();
            }
            else
            {
                // Fallabck: Pass depot-equipment-type quantities
                if (routeToPassMap.TryGetValue(targetRouteEntityKey, out var pass))
                {
                    // The pass fallback takes the first distinct equipment type across all depots
                    // of the pass, whichever depot the template uses.
                    if (pass.CommonAttributes?.DepotEquipmentTypeQuantities != null)
                        routeEquipment = pass.CommonAttributes.DepotEquipmentTypeQuantities
                        .Select(deq => deq.EquipmentTypeEntityKey).Distinct().Take(1)
                        .Select(etk => new RouteEquipmentType { EquipmentTypeEntityKey = etk }).ToArray();
                }
            }

            // The identifier comes from the dialog, falling back to the template's identifier. The
            // pass key is 0 when no pass was mapped. Depots, colour, priority and team settings
            // are copied from the template.
            var newRoute = new Route
            {
                Identifier                  = routeToNewIdentifierMap.TryGetValue(targetRouteEntityKey, out var identifier) ? identifier : fullRouteTemplate.Identifier,
                StartTime                   = routeStartDateTime.HasValue ? new QualityPairedDateTime { Value = routeStartDateTime.Value } : null,
                PlannedStartTime            = routeStartDateTime,
                Phase                       = RoutePhase.Building,
                State                       = RouteState.None,
                Status                      = RouteStatus.Undispatched,
                DepartureTime               = null,
                PlannedDepartureTime        = null,
                ArrivalTime                 = null,
                PlannedArrivalTime          = null,
                CompleteTime                = null,
                PlannedCompleteTime         = null,
                PassEntityKey               = routeToPassMap.TryGetValue(targetRouteEntityKey, out var routePass) ? routePass.EntityKey : 0,
                Description                 = fullRouteTemplate.Description,
                LoadPriority                = fullRouteTemplate.LoadPriority,
                OriginDepotEntityKey        = fullRouteTemplate.OriginDepotEntityKey,
                DestinationDepotEntityKey   = fullRouteTemplate.DestinationDepotEntityKey,
                LastStopIsDestination       = fullRouteTemplate.LastStopIsDestination,
                Color                       = fullRouteTemplate.Color,
                Helper                      = fullRouteTemplate.Helper,
                TeamSplit                   = fullRouteTemplate.TeamSplit,
                RoutingSessionEntityKey  = RoutingSessionContext.Current.Session.EntityKey,
                RoutingSessionDate       = RoutingSessionContext.Current.Session.StartDate,
                RoutingSessionDescription= RoutingSessionContext.Current.Session.Description,
                Equipment                   = routeEquipment,
            };

            // Copy time allocatiosn from template when available
            if (fullRouteTemplate.MaximumRuntime.HasValue)
                newRoute.MaximumRuntime = fullRouteTemplate.MaximumRuntime.Value;

            // Each optional time limit is copied only when the template sets it, so unset values
            // keep the Route defaults.
            if (fullRouteTemplate.MaximumTravelTime.HasValue)
                newRoute.MaximumTravelTime = fullRouteTemplate.MaximumTravelTime.Value;

            if (fullRouteTemplate.PreferredRuntime.HasValue)
                newRoute.PreferredRuntime = fullRouteTemplate.PreferredRuntime.Value;

            if (fullRouteTemplate.PreRouteTime.HasValue)
                newRoute.PreRouteTime = fullRouteTemplate.PreRouteTime.Value;

            if (fullRouteTemplate.PostRouteTime.HasValue)
                newRoute.PostRouteTime = fullRouteTemplate.PostRouteTime.Value;

            // Stamp the active router/dispatcher so the route is complete
            if (!ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid)
            {
                // Runs only when the admin session is not valid. The current user is then stamped
                // as both router and dispatcher.
                var currentUserSession      = _container.Resolve<UserSession>();
                newRoute.RouterEntityKey    = currentUserSession.User.EntityKey;
                newRoute.RouterName         = currentUserSession.User.Name;
                newRoute.DispatcherEntityKey= currentUserSession.User.EntityKey;
                newRoute.DispatcherName     = currentUserSession.User.Name;
            }

            return newRoute;
        }

        /// <summary>
        /// Checks that every specific equipment and every equipment type the template names still
        /// exists. Keys already confirmed are skipped through the caches. On the first missing
        /// category a line naming the item and template is appended to the message and false is
        /// returned, so equipment types are not checked once equipment has failed.
        /// </summary>
        private bool VerifyRouteTemplateEquipment(RouteTemplate routeTemplate, ref string invalidRouteTemplateEquipmentMsg)
        {
            // Only keys not yet confirmed are looked up; if all were confirmed earlier, no service
            // call is made.
            var equipmentKeys = routeTemplate.Equipment
            .OfType<RouteTemplateEquipment>().Select(e => e.EquipmentEntityKey).Distinct().Where(key => !_verifiedEquipmentPkeys.Contains(key)).ToList();

            if (equipmentKeys.Any(k => !_verifiedEquipmentPkeys.Contains(k)))
            {
                var retrievedEquipment      = _container.Resolve<IEntityDataService<Equipment>>().RetrieveEntitiesByKeys(equipmentKeys, null, null, false);
                var retrievedEquipmentKeys  = retrievedEquipment.Select(e => e.EntityKey).ToList();
                // Found keys are cached right away, even when other keys in the same call are
                // missing.
                _verifiedEquipmentPkeys.AddRange(retrievedEquipmentKeys);

                var equipmentNotFound = equipmentKeys.Where(key => !retrievedEquipmentKeys.Contains(key)).ToList();
                if (equipmentNotFound.Any())
                {
                    // The message names an identifier from the retrieved items when one is found,
                    // and otherwise the first missing key as text.
                    var equipmentIdentifier = retrievedEquipment.Where(e => equipmentNotFound.Contains(e.EntityKey)).Select(e => e.Identifier).FirstOrDefault()
                    ?? equipmentNotFound.First().ToString();

                    // Appended with a line break, so several templates can report into one
                    // message.
                    invalidRouteTemplateEquipmentMsg = invalidRouteTemplateEquipmentMsg + string.Format(ProjectResources.RouteTemplateMissingEquipmentMessage, equipmentIdentifier, routeTemplate.Identifier) + Environment.NewLine;
                    _logger.LogDebug("Equipment not found for route template " + routeTemplate.Identifier + ": " + string.Join(", ", equipmentNotFound));
                    return false;
                }
            }

            // The same check for equipment types, with its own cache.
            var equipTypeKeys = routeTemplate.Equipment.OfType<RouteTemplateEquipmentType>()
                                .Select(e => e.EquipmentTypeEntityKey).Distinct()
                                .Where(key => !_verifiedEquipmentTypePkeys.Contains(key))
                                .ToList();

            if (equipTypeKeys.Any(k => !_verifiedEquipmentTypePkeys.Contains(k)))
            {
                var retrievedEquipTypes     = _container.Resolve<IEntityDataService<EquipmentType>>().RetrieveEntitiesByKeys(equipTypeKeys, null, null, false);
                var retrievedEquipTypeKeys  = retrievedEquipTypes.Select(e => e.EntityKey).ToList();
                _verifiedEquipmentTypePkeys.AddRange(retrievedEquipTypeKeys);

                var equipTypesNotFound = equipTypeKeys.Where(key => !retrievedEquipTypeKeys.Contains(key)).ToList();
                if (equipTypesNotFound.Any())
                {
                    var equipTypeIdentifier = retrievedEquipTypes.Where(e => equipTypesNotFound.Contains(e.EntityKey))
                                             .Select(e => e.Identifier).FirstOrDefault() ?? equipTypesNotFound.First().ToString();

                    // Uses the equipment-type message format and is appended to the same
                    // accumulated text.
                    invalidRouteTemplateEquipmentMsg = invalidRouteTemplateEquipmentMsg + string.Format(ProjectResources.RouteTemplateMissingEquipmentTypeMessage, equipTypeIdentifier, routeTemplate.Identifier) + Environment.NewLine;
                    _logger.LogDebug("EquipmentTypes not found for route template " + routeTemplate.Identifier + ": " + string.Join(", ", equipTypesNotFound));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the worker keys of the template that could not be retrieved, or an empty list.
        /// Found keys are cached so later checks skip them.
        /// </summary>
        private List<long> VerifyRouteWorkers(RouteTemplate routeTemplate)
        {
            var workersNotFound = new List<long>();
            var workerKeys      = routeTemplate.Workers.Select(w => w.WorkerEntityKey).Distinct().Where(key => !_verifiedWorkerPkeys.Contains(key)).ToList();

            if (workerKeys.Any())
            {
                var retrievedWorkers    = _container.Resolve<IEntityDataService<Worker>>().RetrieveEntitiesByKeys(workerKeys, null, null, false);
                var retrievedWorkerKeys = retrievedWorkers.Select(w => w.EntityKey).ToList();
                _verifiedWorkerPkeys.AddRange(retrievedWorkerKeys);

                var workerNotFound = workerKeys.Where(key => !retrievedWorkerKeys.Contains(key)).ToList();
                if (workerNotFound.Any())
                {
                    workersNotFound.AddRange(workerNotFound);
                    _logger.LogDebug("Workers not found for route template " + routeTemplate.Identifier + ": " +string.Join(", ", workerNotFound));
                }
            }

            return workersNotFound;
        }

        /// <summary>
        /// A null check guards the invoke, so raising with no subscribers does nothing.
        /// </summary>
        private void FireSelectedNotRoutedOrdersInserted()
        {
            if (SelectedNotRoutedOrdersInserted != null)
                SelectedNotRoutedOrdersInserted.Invoke();
        }

        private List<Order> RetrieveOrders(List<long> orderEntityKeys)
        {
            // A single call with all keys, unlike RetrieveInBatches.
            return _orderDataService.RetrieveEntitiesByKeys(orderEntityKeys, null, null, false);
        }

        /// <summary>
        /// Puts the target routes into Undispatched status before orders are moved onto them. An
        /// empty retrieval is logged and nothing else happens.
        /// </summary>
        private void ActivateBuiltRoutes(List<long> routeEntityKeys)
        {
            var routes = RetrieveRoutes(routeEntityKeys, ManifestPropertyOptionsTool.RoutesWithStops);
            if (!routes.Any())
            {
                _logger.LogDebug("No routes to activate were retrieved.");
                return;
            }

            _routeManipulationService.ChangeStatus(routes, RouteStatus.Undispatched, true);
        }

        /// <summary>
        /// Property options decide how much of each route is loaded. Populate asks for all
        /// properties, while moves ask only for stops.
        /// </summary>
        private List<Route> RetrieveRoutes(List<long> routeEntityKeys, RoutePropertyOptions propertyOptions)
        {
            return _routeDataService.RetrieveEntitiesByKeys(routeEntityKeys, propertyOptions, null, false);
        }

        /// <summary>
        /// Private, so the view reads the count only through CreatedRoutesSummaryTitle.
        /// </summary>
        private int NumberOfRoutesCreated
        {
            get
            {

                return _numberOfRoutesCreated;
            }
            set
            {
                // Setting the same value raises nothing; a change refreshes the summary title.
                if (_numberOfRoutesCreated != value)
                {
                    _numberOfRoutesCreated = value;
                    OnPropertyChanged(nameof(CreatedRoutesSummaryTitle));
                }
            }
        }

        private int NumberOfRoutesModified
        {
            get
            {
                return _numberOfRoutesModified;
            }
            set
            {
                // Shares the summary title with the created count, so either change refreshes it.
                if (_numberOfRoutesModified != value)
                {
                    _numberOfRoutesModified = value;
                    OnPropertyChanged(nameof(CreatedRoutesSummaryTitle));
                }
            }
        }

        private int NumberOfOrdersNotRouted
        {
            get
            {
                return _numberOfOrdersNotRouted;
            }
            set
            {
                // A change refreshes UnroutedOrdersTitle. The move methods lower the count by the
                // number of orders placed, for example from 10 to 7 after placing 3.
                if (_numberOfOrdersNotRouted != value)
                {
                    _numberOfOrdersNotRouted = value;
                    OnPropertyChanged(nameof(UnroutedOrdersTitle));
                }
            }
        }

    }
}
