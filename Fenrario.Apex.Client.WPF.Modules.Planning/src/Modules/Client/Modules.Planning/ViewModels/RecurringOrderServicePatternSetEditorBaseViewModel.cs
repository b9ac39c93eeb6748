/*
 * Drives a dialog that steps through a list of recurring orders one at a time, showing each
 * order's locations, contact details, territory, cycle quantities and candidate service patterns.
 * A Populate overload fills RecurringOrders, either directly or by matching the data store's
 * orders against the keys of a manipulation-error dictionary. NavigateToNextItem then assigns the
 * order at CurrentItemIndex to RecurringOrder, and that setter feeds the location, quantity,
 * service pattern and territory properties. The navigation commands move CurrentItemIndex, with
 * next and previous wrapping around the ends, and ask the user before leaving an order with
 * unsaved changes. In resolution mode, the stored errors pick the error shown for each order and
 * can narrow the offered service patterns. Close raises RequestClose and then disposes the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.ManipulationResult;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// Works as a dialog through IDialogViewModel. It closes by raising RequestClose, not by
    /// closing a window itself.
    /// </summary>
    public class RecurringOrderServicePatternSetEditorBaseViewModel :
        RegionBasedEntityViewModel<RecurringOrder>, IDialogViewModel
    {
        protected readonly ICustomLogger Logger;
        protected readonly IUnityContainer Container;
        protected readonly IEventAggregator EventAggregator;
        protected readonly IUserMessageService UserMessageService;
        protected readonly ITerritoryManipulationService TerritoryManipulationService;
        protected readonly ITerritoryDataStore TerritoryDataStore;
        /// <summary>
        /// Holds the level that SetAvailableServicePatterns last chose, so that a repeat call with
        /// an unchanged level returns without rebuilding ServicePatterns.
        /// </summary>
        protected ServicePatternLevel CurrentLevel;
        /// <summary>
        /// Only read in this class, by SetAvailableServicePatterns, which does nothing while it is
        /// null. The ServicePatternSet property is a separate auto-property and does not write to
        /// this field.
        /// </summary>
        protected ServicePatternSet _servicePatternSet;
        /// <summary>
        /// Null means the current order has no error. HasManipulationError tests exactly that.
        /// </summary>
        private ManipulationError _manipulationError;
        private RecurringOrder _recurringOrder;
        private List<Territory> _territories;
        private Territory _territory;
        private bool _territoriesExist;
        private bool _isWaiting;
        private ServiceLocation _serviceLocation;
        private ServiceLocation _pickupLocation;
        private ServiceLocation _deliveryLocation;
        /// <summary>
        /// Null means no destination was attempted. HasAttemptedDestination tests for null, so an
        /// empty string still counts as present.
        /// </summary>
        private string _attemptedDestination;
        private List<ServicePattern> _servicePatterns;
        private ServicePattern _selectedServicePattern;
        private IContextMenuItem _stopRecurringOrderRouteInsertMenuItem;
        private List<IContextMenuItem> _stopRecurringOrderRouteInsertMenuItems;

        /// <summary>
        /// The lookup texts start empty rather than null, so bound text boxes show blank before any
        /// location or pattern is assigned.
        /// </summary>
        private string _serviceLocationLookupText = string.Empty;
        private string _pickupLocationLookupText = string.Empty;
        private string _deliveryLocationLookupText = string.Empty;
        private string _servicePatternLookupText = string.Empty;

        public RecurringOrderServicePatternSetEditorBaseViewModel(IEventAggregator eventAggregator,
            ICustomLogger logger,
            IUnityContainer container,
            IUserMessageService userMessageService,
            ITerritoryDataStore territoryDataStore,
            CorePersistableSettings coreSettings,
            IEntityActionsService<Territory> territoryActionsService,
            ITerritoryManipulationService territoryManipulationService)
        {
            Logger = logger;
            Container = container;
            EventAggregator = eventAggregator;
            UserMessageService = userMessageService;
            TerritoryManipulationService = territoryManipulationService;
            TerritoryDataStore = territoryDataStore;

            CycleQuantitiesViewModel = new QuantitiesViewModel();
            AddChild(CycleQuantitiesViewModel);

            // CanCloseExecute always returns true, so Close is always enabled. Executing it raises
            // RequestClose with the command parameter and then disposes.
            Close = new DelegateCommandEx(FireRequestClose, CanCloseExecute, Logger);

            // navigation methods
            NavigateFirstItem = new DelegateCommandEx(NavigateFirst, CanNavigateFirst, Logger);
            // Next and previous wrap around the ends, so they only need more than one item. First
            // and last are disabled once the index is already at that end.
            NavigateNextItem = new DelegateCommandEx(NavigateNext, CanNavigateNext, Logger);
            NavigatePreviousItem = new DelegateCommandEx(NavigatePrevious, CanNavigatePrevious, Logger);
            NavigateLastItem = new DelegateCommandEx(NavigateLast, CanNavigateLast, Logger);
            // Takes the item number typed by the user as text. NavigateToExecute parses it.
            NavigateTo = new DelegateCommandEx<string>(NavigateToExecute, NavigateToCanExecute, Logger);

            // context menu setup
            var contextMenu = territoryActionsService.GetDragDropActions(new List<Territory>(),
                new List<RecurringOrder>() { new RecurringOrder() },
                DropPosition.OnTarget);
            
            // remove enablers and the unroutable menu item
            contextMenu.ContextMenuItems.RemoveAll(i => i.IsCheckable);
            // With the checkable items and the add-unrouted item gone, only the insert actions
            // remain to choose from.
            contextMenu.ContextMenuItems.RemoveAll(i =>
                i.Identifier == Territory.AddUnroutedMenuItemIdentifier);

            // The preselected insert action is the one whose id is stored in the core drag-drop
            // settings.
            StopRecurringOrderRouteInsertMenuItems = contextMenu.ContextMenuItems.ToMenuItemsList();
            StopRecurringOrderRouteInsertMenuItem = StopRecurringOrderRouteInsertMenuItems
                .FindMenuItem(coreSettings.DragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);
        }
        
        public event Action<object> RequestClose;
        public bool IsResolutionMode { get; set; }
        /// <summary>
        /// Holds the values of the error dictionary passed to Populate. Each one is matched to its
        /// order through OrderEntityKey.
        /// </summary>
        public List<Fenrario.Apex.Client.Common.Core.Models.ManipulationResult.ManipulationError> ManipulationErrors { get; set; }
        public bool HasManipulationError
        {
            get { return _manipulationError != null; }
        }

        /// <summary>
        /// The setter raises HasManipulationError together with the error, so anything bound to the
        /// flag updates when the error switches between orders.
        /// </summary>
        public Fenrario.Apex.Client.Common.Core.Models.ManipulationResult.ManipulationError ManipulationError
        {
            get { return _manipulationError; }
            set
            {
                if (_manipulationError == value)
                    return;

                _manipulationError = value;
                OnPropertyChanged("HasManipulationError");
                OnPropertyChanged("ManipulationError");
            }
        }

        public List<RecurringOrder> RecurringOrders { get; set; }
        /// <summary>
        /// Fans out to everything shown for an order. A transfer order fills the pickup and
        /// delivery locations and clears the service location. Any other order takes its service
        /// location from PrimaryTask.Location and clears pickup and delivery. Each location is cast
        /// with "as", so a location that is not a ServiceLocation becomes null.
        /// </summary>
        public virtual RecurringOrder RecurringOrder
        {
            get { return _recurringOrder; }
            set
            {
                if (_recurringOrder == value)
                    return;

                _recurringOrder = value;

                var transferRecurringOrder = _recurringOrder as TransferRecurringOrder;
                if (transferRecurringOrder != null)
                {
                    ServiceLocation = null;
                    PickupLocation = transferRecurringOrder.PickupLocation as ServiceLocation;
                    DeliveryLocation = transferRecurringOrder.DeliveryLocation as ServiceLocation;
                }
                else
                {
                    ServiceLocation = _recurringOrder.PrimaryTask.Location as ServiceLocation;
                    PickupLocation = null;
                    DeliveryLocation = null;
                }

                // update cycle quantities view
                foreach (Quantities.Field @field in Enum.GetValues(typeof(Quantities.Field)))
                    CycleQuantitiesViewModel[@field] =
                        _recurringOrder.DeliveryQuantities[@field].RoundToPrec(
                            Quantities.Size1Validator.Precision);
                
                // The pattern set is assigned before the selected pattern. Setting
                // SelectedServicePattern to the order's CurrentServicePattern runs
                // OnSelectedServicePatterChanged only if the value differs from the previous
                // order's pattern.
                ServicePatternSet = _recurringOrder.ServicePatternSet;
                SelectedServicePattern = RecurringOrder.CurrentServicePattern;

                // select territory
                if (RecurringOrder.Territories != null &&
                    RecurringOrder.Territories.Any())
                    Territory = RecurringOrder.Territories.FirstOrDefault();
                else if (RecurringOrder.TerritoryEntityKeys != null &&
                    RecurringOrder.TerritoryEntityKeys.Any())
                    Territory = TerritoryDataStore.GetAllTerritories().FirstOrDefault(
                        t => t.EntityKey == RecurringOrder.TerritoryEntityKeys.First());
                else
                    Territory = null;

                // Notifications are raised only after all dependent values are set.
                // HasUnsavedChanges is cleared last, so a freshly loaded order starts with nothing
                // to save.
                OnPropertyChanged("RecurringOrder");
                OnPropertyChanged("RecurringOrderIsUnassigned");
                OnPropertyChanged("RecurringOrderString");
                OnPropertyChanged("IsTransferOrder");
                HasUnsavedChanges = false;
            }
        }

        public bool IsTransferOrder
        {
            get { return _recurringOrder is TransferRecurringOrder; }
        }

        /// <summary>
        /// Reads RecurringOrder.State on each access. The RecurringOrder setter raises its change
        /// notification.
        /// </summary>
        public bool RecurringOrderIsUnassigned
        {
            get { return RecurringOrder.State == OrderState.Unassigned; }
        }

        public ServiceLocation ServiceLocation
        {
            get { return _serviceLocation; }
            set
            {
                // The lookup text is refreshed whenever the value is non-null, even if it is
                // unchanged. A null value leaves the previous lookup text in place, unlike pickup
                // and delivery, which clear it.
                if (_serviceLocation != value)
                {
                    _serviceLocation = value;
                    OnPropertyChanged("ServiceLocation");
                    OnPropertyChanged("AddressContactInfoString");
                }

                if (value != null)
                    ServiceLocationLookupText = string.Format(
                        RecurringOrderServicePatternSetEditorBaseView.ServiceLocationCaption,
                        value.ToString());
            }
        }

        public string ServiceLocationLookupText
        {
            get { return _serviceLocationLookupText; }
            set
            {
                if (_serviceLocationLookupText != value)
                {
                    _serviceLocationLookupText = value;
                    OnPropertyChanged("ServiceLocationLookupText");
                }
            }
        }

        public ServiceLocation PickupLocation
        {
            get { return _pickupLocation; }
            set
            {
                if (_pickupLocation != value)
                {
                    _pickupLocation = value;
                    OnPropertyChanged("PickupLocation");
                    OnPropertyChanged("PickupAddressContactInfoString");
                }
                // Null clears the lookup text to empty. Any other value uses the location's
                // ToString without a caption format.
                PickupLocationLookupText = value != null ? value.ToString() : string.Empty;
            }
        }

        public string PickupLocationLookupText
        {
            get { return _pickupLocationLookupText; }
            set
            {
                if (_pickupLocationLookupText != value)
                {
                    _pickupLocationLookupText = value;
                    OnPropertyChanged("PickupLocationLookupText");
                }
            }
        }

        public ServiceLocation DeliveryLocation
        {
            get { return _deliveryLocation; }
            set
            {
                if (_deliveryLocation != value)
                {
                    _deliveryLocation = value;
                    OnPropertyChanged("DeliveryLocation");
                    OnPropertyChanged("DeliveryAddressContactInfoString");
                }
                // Same rule as pickup: null clears the lookup text, and any other value shows the
                // location's ToString.
                DeliveryLocationLookupText = value != null ? value.ToString() : string.Empty;
            }
        }

        public string DeliveryLocationLookupText
        {
            get { return _deliveryLocationLookupText; }
            set
            {
                if (_deliveryLocationLookupText != value)
                {
                    _deliveryLocationLookupText = value;
                    OnPropertyChanged("DeliveryLocationLookupText");
                }
            }
        }

        /// <summary>
        /// Recomputed on every read. The ServiceLocation setter raises this property's change
        /// notification so the text follows the location.
        /// </summary>
        public string AddressContactInfoString
        {
            get { return BuildContactInfo(ServiceLocation); }
        }

        public string PickupAddressContactInfoString
        {
            get { return BuildContactInfo(PickupLocation); }
        }

        public string DeliveryAddressContactInfoString
        {
            get { return BuildContactInfo(DeliveryLocation); }
        }

        public string RecurringOrderString
        {
            get
            {
                // Empty when no order is loaded. Otherwise the order identifier is shown through
                // the caption format.
                if (RecurringOrder == null)
                    return string.Empty;

                return string.Format(RecurringOrderServicePatternSetEditorBaseView.RecurringOrderCaption,
                    RecurringOrder.Identifier.ToString());
            }
        }
        
        public virtual ServicePatternSet ServicePatternSet { get; set; }

        public string TerritoryString
        {
            get
            {
                // Three cases: no territory shows the unassigned caption; a territory with an
                // empty description shows its identifier only; otherwise both identifier and
                // description are shown.
                if (Territory == null)
                    return RecurringOrderServicePatternSetEditorBaseView.TerritoryUnassignedCaption;
                if (string.IsNullOrEmpty(Territory.Description))
                    return string.Format(RecurringOrderServicePatternSetEditorBaseView.TerritoryIdFormat,
                        Territory.Identifier);
                return string.Format(RecurringOrderServicePatternSetEditorBaseView.TerritoryIdAndDescriptionFormat,
                    Territory.Identifier, Territory.Description);
            }
        }

        public List<ServicePattern> ServicePatterns
        {
            get { return _servicePatterns; }
            set
            {
                if (_servicePatterns != value)
                {
                    _servicePatterns = value;
                    OnPropertyChanged("ServicePatterns", false, false);
                }
            }
        }

        /// <summary>
        /// OnSelectedServicePatterChanged runs only when the reference actually changes. Assigning
        /// the same pattern again does nothing.
        /// </summary>
        public virtual ServicePattern SelectedServicePattern
        {
            get { return _selectedServicePattern; }
            set
            {
                if (_selectedServicePattern != value)
                {
                    _selectedServicePattern = value;
                    OnPropertyChanged("SelectedServicePattern");

                    // changed in subclass
                    OnSelectedServicePatterChanged();
                }
            }
        }

        public string ServicePatternLookupText
        {
            get { return _servicePatternLookupText; }
            set
            {
                if (_servicePatternLookupText != value)
                {
                    _servicePatternLookupText = value;
                    OnPropertyChanged("ServicePatternLookupText");
                }
            }
        }

        /// <summary>
        /// True whenever an attempted destination text is set, including an empty one.
        /// </summary>
        public bool HasAttemptedDestination
        {
            get { return _attemptedDestination != null; }
        }

        public string AttemptedDestination
        {
            get { return _attemptedDestination; }
            set
            {
                if (_attemptedDestination == value)
                    return;

                _attemptedDestination = value;
                OnPropertyChanged("AttemptedDestination");
                OnPropertyChanged("HasAttemptedDestination");
            }
        }

        /// <summary>
        /// Unlike most setters here, this one raises Territory and TerritoryString even when the
        /// same territory is assigned again.
        /// </summary>
        public Territory Territory
        {
            get { return _territory; }
            set
            {
                _territory = value;
                OnPropertyChanged("Territory");
                OnPropertyChanged("TerritoryString");
            }
        }

        public List<Territory> Territories
        {
            get { return _territories; }
            set
            {
                _territories = value;
                OnPropertyChanged("Territories");
            }
        }
        
        /// <summary>
        /// Populate only ever sets this to true. A later Populate with no territories leaves it
        /// true.
        /// </summary>
        public bool TerritoriesExist
        {
            get { return _territoriesExist; }
            set
            {
                if (_territoriesExist != value)
                {
                    _territoriesExist = value;
                    OnPropertyChanged("TerritoriesExist");
                }
            }
        }

        public IContextMenuItem StopRecurringOrderRouteInsertMenuItem
        {
            get { return _stopRecurringOrderRouteInsertMenuItem; }
            set
            {
                if (_stopRecurringOrderRouteInsertMenuItem != value)
                {
                    _stopRecurringOrderRouteInsertMenuItem = value;
                    OnPropertyChanged("StopRecurringOrderRouteInsertMenuItem");
                }
            }
        }

        public List<IContextMenuItem> StopRecurringOrderRouteInsertMenuItems
        {
            get { return _stopRecurringOrderRouteInsertMenuItems; }
            set
            {
                if (_stopRecurringOrderRouteInsertMenuItems != value)
                {
                    _stopRecurringOrderRouteInsertMenuItems = value;
                    OnPropertyChanged("StopRecurringOrderRouteInsertMenuItems");
                }
            }
        }
        
        public QuantitiesViewModel CycleQuantitiesViewModel
        {
            get; set;
        }

        public bool IsWaiting
        {
            get { return _isWaiting; }
            set
            {
                if (_isWaiting != value)
                {
                    _isWaiting = value;
                    OnPropertyChanged("IsWaiting");
                }
            }
        }

        /// <summary>
        /// Expects a non-null list. ItemSavedFlags gets one false entry per order, in the same
        /// order as RecurringOrders. CurrentItemIndex is not reset, so the first order shown is the
        /// one at the existing index.
        /// </summary>
        public virtual void Populate(List<RecurringOrder> recurringOrders)
        {
            RecurringOrders = recurringOrders;
            ItemSavedFlags = Enumerable.Repeat(false, RecurringOrders.Count).ToList();

            // find territories
            var territories = new List<Territory>();
            // Publishes an empty list and then uses that same list as Territories, so whatever
            // subscribers add to it during Publish is what the view shows.
            EventAggregator.GetEvent<RequestEntitiesEvent<Territory>>().Publish(territories);
            Territories = territories;
            if (Territories.Count > 0)
                TerritoriesExist = true;

            // view models
            NavigateToNextItem(true);
        }
        
        /// <summary>
        /// Turns on resolution mode for errors keyed by order EntityKey. Attempted destination
        /// text: a day with a route gives "day, territory" using the route's start day; a day
        /// without a route gives only the passed day; a week without a day gives the week format;
        /// neither leaves AttemptedDestination unchanged.
        /// </summary>
        public virtual void Populate(Dictionary<long, ManipulationError> manipulationErrors,
            Fenrario.Apex.Client.Common.Core.Models.DayOfWeek? dayOfWeek, int? week, Route destinationRoute)
        {
            IsResolutionMode = true;
            ManipulationErrors = manipulationErrors.Values.ToList();
            TitleInfo.Title = "Move Recurring Order Error";

            if (dayOfWeek.HasValue)
            {
                if (destinationRoute != null)
                    AttemptedDestination = string.Format("{0}, {1}",
                        string.Format(RecurringOrderServicePatternSetEditorBaseView.AttemptedDestinationDayFormat,
                            destinationRoute.DisplayedRegionStartTime.DayOfWeek),
                        string.Format(ProjectResources.Territory, destinationRoute.Territory));
                else
                    AttemptedDestination = string.Format(
                        RecurringOrderServicePatternSetEditorBaseView.AttemptedDestinationDayFormat,
                        dayOfWeek.Value);
            }
            else if (week.HasValue)
                AttemptedDestination = string.Format(
                    RecurringOrderServicePatternSetEditorBaseView.AttemptedDestinationWeekFormat,
                    week.Value);

            // recurring orders route from data store
            var recurringOrderKeys = manipulationErrors.Keys;
            // Only orders whose EntityKey is a dictionary key are kept. Their order follows the
            // data store, not the dictionary, and keys with no matching order add nothing.
            var recurringOrdersData =
                from recurringOrder in TerritoryDataStore.GetRecurringOrders()
                where recurringOrderKeys.Contains(recurringOrder.EntityKey)
                select recurringOrder;
            Populate(recurringOrdersData.ToList());

            // Placement is recorded only when a destination route was given, holding that route's
            // key and version. It is set after Populate has already loaded the first order.
            if (destinationRoute != null)
                Placement = new Placement
                {
                    RouteInstance = new DomainInstance
                    {
                        EntityKey = destinationRoute.EntityKey,
                        Version = destinationRoute.Version
                    }
                };
        }
        
        /// <summary>
        /// Same as the day/week overload, but the destination comes from a Placement. Its route is
        /// looked up in AllRoutes by entity key to build the "day, territory" text. A null
        /// placement or route instance leaves Placement and AttemptedDestination untouched.
        /// </summary>
        public virtual void Populate(Dictionary<long, ManipulationError> manipulationErrors,
            Placement placement)
        {
            IsResolutionMode = true;
            ManipulationErrors = manipulationErrors.Values.ToList();
            TitleInfo.Title = "Move Recurring Order Error";

            Route destinationRoute = null;
            if (placement != null && placement.RouteInstance != null)
            {
                Placement = placement;

                destinationRoute = TerritoryDataStore.AllRoutes.FirstOrDefault(r => r.EntityKey == placement.RouteInstance.EntityKey);
                AttemptedDestination = string.Format("{0}, {1}",
                    string.Format(RecurringOrderServicePatternSetEditorBaseView.AttemptedDestinationDayFormat,
                        destinationRoute.DisplayedRegionStartTime.DayOfWeek),
                    string.Format(ProjectResources.Territory, destinationRoute.Territory));
            }

            // recurring orders route from data store
            var recurringOrderKeys = manipulationErrors.Keys;
            var recurringOrdersData =
                from recurringOrder in TerritoryDataStore.GetRecurringOrders()
                where recurringOrderKeys.Contains(recurringOrder.EntityKey)
                select recurringOrder;
            Populate(recurringOrdersData.ToList());
        }

        /// <summary>
        /// Chooses the level with the highest MinQuantity that does not exceed the current Size1.
        /// Example: levels at 0, 10 and 50 with Size1 = 25 are sorted to 50, 10, 0, and the first
        /// at or below 25 is the 10 level.
        /// </summary>
        protected virtual void SetAvailableServicePatterns()
        {
            if (_servicePatternSet != null)
            {
                var currentLevel = _servicePatternSet.Levels.OrderByDescending(l =>
                    l.MinQuantity).First(l =>
                        l.MinQuantity <= (double)CycleQuantitiesViewModel.Size1);

                // level didn't change, no op
                if (CurrentLevel == currentLevel)
                    return;

                CurrentLevel = currentLevel;

                // In resolution mode, the current order's error narrows the list to the patterns
                // it names. If there is no error, or it names no patterns, the level's full list
                // is used.
                if (IsResolutionMode && ManipulationErrors != null)
                {
                    var error = ManipulationErrors.FirstOrDefault(me =>
                        me.OrderEntityKey == RecurringOrder.EntityKey);
                    if (error != null && error.MatchingPatternEntityKeys != null &&
                        error.MatchingPatternEntityKeys.Any())
                    {
                        ServicePatterns = currentLevel.ServicePatterns.Where(
                            sp => error.MatchingPatternEntityKeys.Contains(sp.EntityKey)).ToList();
                        return;
                    }
                }
                ServicePatterns = currentLevel.ServicePatterns;
            }
        }

        protected virtual bool AssignCanExecute(object arg)
        {
            // Assign is enabled only when something has changed and the entity is valid.
            return HasUnsavedChanges && IsValid;
        }

        protected void AssignExecute(object obj)
        {
            SaveCurrentEntity(obj);
        }

        /// <summary>
        /// Closes once every ItemSavedFlags entry is true; an empty list also counts as all saved.
        /// Otherwise it moves to the next order, wrapping around, when there is more than one.
        /// </summary>
        protected void GotoNextEntity(object obj)
        {
            // Return if all assignments are saved.
            if (ItemSavedFlags.TrueForAll(i => i))
            {
                Close.Execute(obj);
                return;
            }

            // Continue if there are additional assignments to save.
            if (CanNavigateNext())
                NavigateNext();
        }

        /// <summary>
        /// Raises the close request and disposes the view model.
        /// </summary>
        protected virtual void FireRequestClose(object o)
        {
            if (RequestClose != null)
                RequestClose(o);
            // Dispose runs after the RequestClose handlers, so those handlers still see the view
            // model in its current state.
            Dispose();
        }

        #region NavBar Methods
        /// <summary>
        /// Returns if the command is executable.
        /// </summary>
        protected virtual bool CanCloseExecute(object o)
        {
            return true;
        }

        /// <summary>
        /// True only while NavigateToNextItem runs, so property setters reached from it can tell
        /// loading an order apart from a user edit.
        /// </summary>
        protected bool IsNavigatingToNextItem { get; set; }

        /// <summary>
        /// Adds one line for each of primary contact, alternate contact and phone, skipping any
        /// that is blank or whitespace. A location with none of them yields an empty string.
        /// </summary>
        private string BuildContactInfo(ServiceLocation location)
        {
            if (location == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();

            if (!String.IsNullOrWhiteSpace(location.Contact.ToString()))
            {
                var primaryContact = String.Format(RecurringOrderServicePatternSetEditorBaseView.PrimaryContactFormat, location.Contact);
                sb.AppendLine(primaryContact);
            }

            if (!String.IsNullOrWhiteSpace(location.AlternateContact.ToString()))
            {
                var alternateContact = String.Format(RecurringOrderServicePatternSetEditorBaseView.AlternateContactFormat, location.AlternateContact);
                sb.AppendLine(alternateContact);
            }

            if (!String.IsNullOrWhiteSpace(location.CountryFormatPhoneNumber))
            {
                var phoneNumber = String.Format(RecurringOrderServicePatternSetEditorBaseView.PhoneNumberFormat, location.CountryFormatPhoneNumber);
                sb.AppendLine(phoneNumber);
            }

            return sb.ToString();
        }
        #endregion

        #region Nav Bar Implemenation
        public ICommand Close { get; private set; }
        /// <summary>
        /// Kept in step with RecurringOrders by index: entry i tells whether order i has been
        /// saved.
        /// </summary>
        protected List<bool> ItemSavedFlags;
        protected List<RecurringOrder> UnsavedItemViewModels;
        /// <summary>
        /// Zero-based index into RecurringOrders. CurrentItemNumber exposes it one-based.
        /// </summary>
        protected int CurrentItemIndex;
        protected RecurringOrder CurrentItemViewModel;
        protected Placement Placement;

        public List<RecurringOrder> Items
        {
            get { return RecurringOrders; }
        }
        public bool HasMultipleItems
        {
            get { return RecurringOrders.Count > 1; }
        }

        /// <summary>
        /// The setter clamps the one-based value into range. Example: with 5 items, 9 gives index
        /// 4, and 0 or a negative number gives index 0. The direction compares the one-based value
        /// with the zero-based index, so at index 2, entering 3 counts as forward. If the user
        /// declines to leave unsaved changes, re-raising the nav bar properties resets the bound
        /// box to the current number.
        /// </summary>
        public int CurrentItemNumber
        {
            get { return CurrentItemIndex + 1; }
            set
            {
                if (CanNavigateWithoutSaving())
                {
                    bool forward = value > CurrentItemIndex;
                    if (value < 1)
                        CurrentItemIndex = 0;
                    else if (value > Items.Count)
                        CurrentItemIndex = Items.Count - 1;
                    else
                        CurrentItemIndex = value - 1;
                    NavigateToNextItem(forward);
                }
                else
                    FireNavBarPropertiesChanged();
            }
        }

        #region Navigation Methods
        public ICommand NavigateFirstItem { get; private set; }
        public ICommand NavigateNextItem { get; private set; }
        public ICommand NavigatePreviousItem { get; private set; }
        public ICommand NavigateLastItem { get; private set; }
        public ICommand NavigateTo { get; private set; }

        public String CurrentItemPositionText
        {
            // Formats the position as, for example, "2 of 5", from CurrentItemNumber and the order
            // count.
            get { return String.Format("{0} of {1}", CurrentItemNumber, RecurringOrders.Count); }
        }
        public String OrderNumberText
        {
            get { return String.Format("{0}: {1}", RecurringOrderServicePatternSetEditorBaseView.RecurringOrderNumberCaption, RecurringOrder.Identifier); }
        }
        protected virtual void NavigateFirst()
        {
            if (CanNavigateWithoutSaving())
            {
                CurrentItemIndex = 0;
                NavigateToNextItem(false);
            }
        }
        protected virtual bool CanNavigateFirst()
        {
            return Items != null && CurrentItemIndex > 0;
        }
        /// <summary>
        /// Wraps past the end: at index 4 of 5 items, the index becomes 5 and then resets to 0.
        /// </summary>
        protected void NavigateNext()
        {
            if (CanNavigateWithoutSaving())
            {
                CurrentItemIndex++;
                if (CurrentItemIndex >= Items.Count)
                    CurrentItemIndex = 0;
                NavigateToNextItem(true);
            }
        }
        protected virtual bool CanNavigateNext()
        {
            return Items != null && Items.Count > 1;
        }
        /// <summary>
        /// Wraps past the start: at index 0, the index becomes -1 and then moves to the last item.
        /// </summary>
        protected void NavigatePrevious()
        {
            if (CanNavigateWithoutSaving())
            {
                CurrentItemIndex--;
                if (CurrentItemIndex < 0)
                    CurrentItemIndex = Items.Count - 1;

                NavigateToNextItem(false);
            }
        }
        protected virtual bool CanNavigatePrevious()
        {
            return Items != null && Items.Count > 1;
        }
        protected void NavigateLast()
        {
            if (CanNavigateWithoutSaving())
            {
                CurrentItemIndex = Items.Count - 1;
                NavigateToNextItem(true);
            }
        }
        protected virtual bool CanNavigateLast()
        {
            return Items != null && CurrentItemIndex < Items.Count - 1;
        }
        /// <summary>
        /// Text that does not parse reassigns the current number. That asks about unsaved changes,
        /// then reloads the same order: the RecurringOrder setter returns early, but the nav bar
        /// refreshes and HasUnsavedChanges is cleared.
        /// </summary>
        protected void NavigateToExecute(string itemNumber)
        {
            var success = Int32.TryParse(itemNumber, out int itemNum);
            if (success)
                CurrentItemNumber = itemNum;
            else
                CurrentItemNumber = CurrentItemNumber;
        }
        protected virtual bool NavigateToCanExecute(string itemNumber)
        {
            return Items != null && Items.Count > 1;
        }
        /// <summary>
        /// Asks only when there are unsaved changes. Any answer other than No lets navigation go
        /// ahead.
        /// </summary>
        private bool CanNavigateWithoutSaving()
        {
            if (HasUnsavedChanges)
            {
                MessageBoxResult result = UserMessageService.AskQuestion(Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.YouHaveUnsavedChangesNavigateMessage);
                if (result == MessageBoxResult.No)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Loads the order at CurrentItemIndex. In resolution mode it picks the error whose
        /// OrderEntityKey matches, or null. It then refreshes the nav bar and clears
        /// HasUnsavedChanges. The forward flag is not read in this method.
        /// </summary>
        protected virtual void NavigateToNextItem(bool forward)
        {
            IsNavigatingToNextItem = true;

            RecurringOrder = RecurringOrders[CurrentItemIndex];

            if (IsResolutionMode)
                ManipulationError = ManipulationErrors.FirstOrDefault(me =>
                    me.OrderEntityKey == RecurringOrder.EntityKey);

            FireNavBarPropertiesChanged();
            HasUnsavedChanges = false;
            IsNavigatingToNextItem = false;
        }
        /// <summary>
        /// Does nothing in this class. AssignExecute forwards its command parameter here.
        /// </summary>
        protected virtual void SaveCurrentEntity(object caller)
        {
        }
        protected void FireNavBarPropertiesChanged()
        {
            OnPropertyChanged("CurrentItemNumber");
            OnPropertyChanged("CurrentItemPositionText");
            OnPropertyChanged("OrderNumberText");
        }

        /// <summary>
        /// Called by the SelectedServicePattern setter after an actual change. The body here is
        /// empty.
        /// </summary>
        protected virtual void OnSelectedServicePatterChanged()
        {
        }
        #endregion


        #endregion
    }
}
