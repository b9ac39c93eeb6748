/*
 * Backs the edit form for a simple recurring order. Populate copies an order entity into bindable
 * properties and child view models. Validate checks the edited values in a fixed order and returns
 * the first failure. PrepareItem writes the values back onto an order for saving, so Populate must
 * run first: it captures values the form does not edit, such as coordinates, territory keys, the
 * order state and the original open/close and service-window override arrays, and PrepareItem
 * sends them back. Each lookup-backed property keeps a matching lookup text, which lets Validate
 * tell an empty field from text that never resolved to an entity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// Provides edit view model specialized around <see cref="SimpleRecurringOrder"/>.
    /// </summary>
    public class SimpleRecurringOrderViewModel : RegionBasedEntityViewModel<SimpleRecurringOrder>
    {
        /// <summary>
        /// Populate sets this to true for every edit state except Existing, cloned orders included;
        /// Validate passes it to the duplicate-identifier check.
        /// </summary>
        private bool _isNewOrder;
        private bool _forceBulkServiceTime;
        private OrderClass _orderClass;
        /// <summary>
        /// Used in Populate only to load service locations for an existing order that arrives
        /// without one, through a cast to RecurringOrderDataService.
        /// </summary>
        private IEntityDataService<RecurringOrder> _orderDataService;

        private readonly SingleRegionContext _regionContext;

        /// <summary>
        /// The required origin has no validator of its own here; Validate only rejects it when its
        /// lookup text is non-empty but the origin is null.
        /// </summary>
        private Depot _requiredOrigin;
        private char? _selector;
        private char? _uploadSelector;

        private ServiceLocation _serviceLocation;
        /// <summary>
        /// Override arrays of the loaded order, assigned in Populate only when the order is
        /// Existing; PrepareItem passes both to SetTimeWindowClientDetailOverrides together with
        /// the edited override list.
        /// </summary>
        private TaskOpenCloseOverrideDetail[] _originalOpenCloseTimesOverrides;
        private TaskServiceWindowOverrideDetail[] _originalServiceWindowsOverrides;
        private TimeSpan _additionalServiceTime = TimeSpan.Zero;
        private string _identifier = String.Empty;
        /// <summary>
        /// The form does not edit coordinates; Populate stores them here and PrepareItem copies
        /// them back, so a save keeps them.
        /// </summary>
        private Coordinate _coordinate;
        private Coordinate _coordinateOverride;

        /// <summary>
        /// Assigned through RouteEntityKeys, whose setter also decides whether the identifier is
        /// editable.
        /// </summary>
        private IEnumerable<long> _routeEntityKeys;
        /// <summary>
        /// Written back by PrepareItem as a new array, or cleared to null when the order is a
        /// clone.
        /// </summary>
        private IEnumerable<long> _territoryEntityKeys;

        private StrategicRoutingSession _routingSession;

        /// <summary>
        /// Copied from the order in Populate; PrepareItem writes it back, putting 1 in place of
        /// zero or negative values.
        /// </summary>
        private int _cycleNumberOfTimeUnits;
        private string _specialInstructions = String.Empty;

        /// <summary>
        /// Read only by Validate, which rejects dispatched, cancelled, cancel-sent and serviced
        /// orders whatever their edits.
        /// </summary>
        private OrderState _orderState;

        private ServicePatternSet _servicePatternSet;
        private bool _isConsideredForAssignDays;
        private int _numberOfDaysToShift;
        private int _anchorDaysRange;
        private bool _shouldUseAnchorDays;
        private int _anchorWeeksRange;
        private bool _shouldUseAnchorWeeks;

        private int _previousWeek;
        private string _previousTerritoryId;
        private string _previousOriginId;
        /// <summary>
        /// Written back unchanged by PrepareItem unless the order is a clone, in which case it is
        /// cleared to null.
        /// </summary>
        private long? _currentServicePatternEntityKey;
        /// <summary>
        /// Supplies the recurring orders whose identifiers Validate compares against for
        /// duplicates.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;
        /// <summary>
        /// Lookup texts mirror the entity lookups. The OrderClass, ServiceLocation, RequiredOrigin
        /// and ServicePatternSet setters write these backing fields directly, and only for non-null
        /// values, so no notification for the text is raised from there; Validate treats a null
        /// entity with non-empty text as an unresolved entry.
        /// </summary>
        private string _orderClassLookupText = string.Empty;
        private string _serviceLocationLookupText = string.Empty;
        private string _managedByLookupText = string.Empty;
        private string _requiredOriginLookupText = string.Empty;
        private string _routingSessionLookupText = string.Empty;
        private string _servicePatternSetLookupText = string.Empty;
        private bool _anchorDaysWrap;
        private bool _anchorWeeksWrap;
        /// <summary>
        /// Upper bounds for the previous-week and anchor-weeks inputs, taken from the routing
        /// session's NumberOfTimeUnits in the RoutingSession setter.
        /// </summary>
        private int _previousWeekMax;
        private int _anchorWeeksRangeMax;
        /// <summary>
        /// Populate clears this for any order whose state is not Open.
        /// </summary>
        private bool _canEditRoutingSession;
        /// <summary>
        /// Creates an instance of <see cref="SimpleRecurringOrderViewModel" />.
        /// </summary>
        /// <param name="daysOfTheWeekViewModel">Days of week view model</param>
        /// <param name="titleInfo">Title information</param>
        /// <param name="regionContext">Single-region contextual information.</param>
        /// <param name="orderDataService"> The entity data service for recurring orders</param>
        /// <param name="twOverridesDetailListViewModel">TimeWindows Override Details List View Model</param>
        /// <param name="territoryDataStore">The territory data store</param>
        public SimpleRecurringOrderViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel, ITitleViewModel titleInfo,
                                             SingleRegionContext regionContext, IEntityDataService<RecurringOrder> orderDataService,
                                             IEntityDetailListViewModel<TimeWindowClientDetail> twOverridesDetailListViewModel,
                                             ITerritoryDataStore territoryDataStore)
        {
            // Stores the services and registers each child view model with AddChild. The override
            // list may be saved only when the user can both save orders and modify service
            // windows; that flag is computed once here and is not refreshed when permissions are
            // read later.
            titleInfo.Title = ProjectResources.RecurringOrdersTitle;

            _regionContext = regionContext;
            _orderDataService = orderDataService;
            _territoryDataStore = territoryDataStore;
            
            PreviousDaysViewModel = daysOfTheWeekViewModel;
            AddChild(PreviousDaysViewModel);

            ServiceWindowOverrideDetailsListViewModel = twOverridesDetailListViewModel;
            ServiceWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order))
                                                                                && AllowModifyServiceWindow;
            AddChild(twOverridesDetailListViewModel);

            DeliveryQuantities = new QuantitiesViewModel();
            AddChild(DeliveryQuantities);
            PickupQuantities = new QuantitiesViewModel();
            AddChild(PickupQuantities);

            // this removes the custom property tab
            EntityCustomPropertiesViewModel = null;
        }

        /// <summary>
        /// Identifier of the order.
        /// </summary>
        public virtual String Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the additional service time associated with the stop.
        /// </summary>
        public TimeSpan AdditionalServiceTime
        {
            get { return _additionalServiceTime; }
            set
            {
                if (_additionalServiceTime != value)
                {
                    _additionalServiceTime = value;
                    OnPropertyChanged("AdditionalServiceTime");
                }
            }
        }

        /// <summary>
        /// Select strategic routing session
        /// </summary>
        public StrategicRoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                // Compares by reference, so an equal but distinct session instance still replaces
                // the field and raises the notification.
                if (!ReferenceEquals(RoutingSession, value))
                {
                    _routingSession = value;
                    OnPropertyChanged("RoutingSession");
                }

                // The lookup text is refreshed even when the session itself is unchanged, and a
                // null session clears it.
                RoutingSessionLookupText = value == null ? string.Empty : value.ToString();
                if (_routingSession != null)
                {
                    // Example: a session with 4 time units allows a previous week up to 4 and an
                    // anchor week range up to 3. A null session leaves both maxima as they were.
                    PreviousWeekMax = _routingSession.NumberOfTimeUnits;
                    AnchorWeeksRangeMax = _routingSession.NumberOfTimeUnits - 1;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to apply bulking to the service time associated with the retail store.
        /// </summary>
        public bool ForceBulkServiceTime
        {
            get { return _forceBulkServiceTime; }
            set
            {
                if (_forceBulkServiceTime != value)
                {
                    _forceBulkServiceTime = value;
                    OnPropertyChanged("ForceBulkServiceTime");
                }
            }
        }

        /// <summary>
        /// The classification of the retail store for the order.
        /// </summary>
        public OrderClass OrderClass
        {
            get { return _orderClass; }
            set
            {
                if (_orderClass != value)
                {
                    _orderClass = value;
                    OnPropertyChanged("OrderClass");
                }
                // Only a non-null class updates the lookup text; a null class leaves the text
                // untouched.
                if (value != null)
                {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// The origin of the route containing the retail store.
        /// </summary>
        public Depot RequiredOrigin
        {
            get { return _requiredOrigin; }
            set
            {
                if (_requiredOrigin != value)
                {
                    _requiredOrigin = value;
                    OnPropertyChanged("RequiredOrigin");
                }
                // As with OrderClass, only a non-null origin updates its lookup text, through the
                // backing field.
                if (value != null)
                {
                    _requiredOriginLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the database keys for the routes the retail store is scheduled on.
        /// </summary>
        public IEnumerable<long> RouteEntityKeys
        {
            get { return _routeEntityKeys; }
            set
            {
                _routeEntityKeys = value;
                // An order already placed on one or more routes cannot have its identifier edited.
                // The value must not be null, because Any is called on it directly.
                CanEditIdentifier = !_routeEntityKeys.Any();
            }
        }

        public char? Selector
        {
            get { return _selector; }
            set
            {
                // Both the value and HasValue are compared because GetValueOrDefault returns '\0'
                // for both null and '\0'; without the HasValue test, switching between them would
                // not count as a change.
                if (_selector.GetValueOrDefault() != value.GetValueOrDefault() || _selector.HasValue != value.HasValue)
                {
                    _selector = value;
                    OnPropertyChanged("Selector");
                }
            }
        }

        public char? UploadSelector
        {
            get { return _uploadSelector; }
            set
            {
                // Uses the same null-aware comparison as Selector.
                if (_uploadSelector.GetValueOrDefault() != value.GetValueOrDefault() || _uploadSelector.HasValue != value.HasValue)
                {
                    _uploadSelector = value;
                    OnPropertyChanged("UploadSelector");
                }
            }
        }

        /// <summary>
        /// Gets the view model of the retail store's service window override details.
        /// </summary>
        public IEntityDetailListViewModel<TimeWindowClientDetail> ServiceWindowOverrideDetailsListViewModel { get; private set; }

        /// <summary>
        /// Gets the amounts of products being delivered to the retail store.
        /// </summary>
        public QuantitiesViewModel DeliveryQuantities { get; private set; }

        /// <summary>
        /// Gets the amounts of products being picked up from the retail store.
        /// </summary>
        public QuantitiesViewModel PickupQuantities { get; private set; }

        /// <summary>
        /// Gets or sets the service location.
        /// </summary>
        public virtual ServiceLocation ServiceLocation
        {
            get { return _serviceLocation; }
            set
            {
                if (_serviceLocation != value)
                {
                    _serviceLocation = value;
                    // The contact display string is derived from the location, so its notification
                    // is raised together with the location's.
                    OnPropertyChanged("ServiceLocation");
                    OnPropertyChanged("AddressContactInfoString");
                }
                // Only a non-null location updates the lookup text, which Validate reads when the
                // location is null.
                if (value != null)
                {
                    _serviceLocationLookupText = value.ToString();
                }
            }
        }

        public bool IsNewOrder
        {
            get { return _isNewOrder; }
            set
            {
                if (_isNewOrder != value)
                {
                    _isNewOrder = value;
                    // Raised through a different OnPropertyChanged overload from the other
                    // properties, with two false flags whose meaning lies in the base class.
                    OnPropertyChanged("IsNewOrder", false, false);
                }
            }
        }

        /// <summary>
        /// Gets a display string of contact and phone information.
        /// </summary>
        public string AddressContactInfoString
        {
            get
            {
                // Returns an empty string when no location is set. Otherwise, each of contact,
                // alternate contact and phone number that is not blank is formatted from its
                // resource and appended as its own line, so a non-empty result ends with a line
                // break. A location with none of the three also yields an empty string.
                if (ServiceLocation == null)
                {
                    return "";
                }

                var locationContactInfo = new StringBuilder();

                if (!string.IsNullOrWhiteSpace(ServiceLocation.Contact.ToString()))
                {
                    var contact = string.Format(ProjectResources.ContactFormat, ServiceLocation.Contact);
                    locationContactInfo.AppendLine(contact);
                }

                if (!string.IsNullOrWhiteSpace(ServiceLocation.AlternateContact.ToString()))
                {
                    var alternateContact = string.Format(ProjectResources.AlternateContactFormat, ServiceLocation.AlternateContact);
                    locationContactInfo.AppendLine(alternateContact);
                }

                if (!string.IsNullOrWhiteSpace(ServiceLocation.CountryFormatPhoneNumber))
                {
                    string phoneNumber = string.Format(ProjectResources.PhoneNumberFormat, ServiceLocation.CountryFormatPhoneNumber);
                    locationContactInfo.AppendLine(phoneNumber);
                }

                return locationContactInfo.ToString();
            }
        }

        public ServicePatternSet ServicePatternSet
        {
            get { return _servicePatternSet; }
            set
            {
                if (_servicePatternSet != value)
                {
                    _servicePatternSet = value;
                    OnPropertyChanged("ServicePatternSet");
                }
                // Only a non-null pattern set updates its lookup text; Validate reads PatternType
                // from this set to decide whether anchoring is allowed.
                if (value != null)
                {
                    _servicePatternSetLookupText = value.ToString();
                }     
            }
        }

        /// <summary>
        /// Gets or sets the number of days to shift the service.
        /// </summary>
        public int NumberOfDaysToShift
        {
            get { return _numberOfDaysToShift; }
            set
            {
                if (_numberOfDaysToShift != value)
                {
                    _numberOfDaysToShift = value;
                    OnPropertyChanged("NumberOfDaysToShift");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the order should be considered for Assign Days
        /// </summary>
        public bool IsConsideredForAssignDays
        {
            get { return _isConsideredForAssignDays; }
            set
            {
                if (_isConsideredForAssignDays != value)
                {
                    _isConsideredForAssignDays = value;
                    OnPropertyChanged("IsConsideredForAssignDays");
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the order should use an day anchor
        /// </summary>
        public bool ShouldUseAnchorDays
        {
            get { return _shouldUseAnchorDays; }
            set
            {
                if (_shouldUseAnchorDays != value)
                {
                    _shouldUseAnchorDays = value;
                    OnPropertyChanged("ShouldUseAnchorDays");
                }
            }
        }

        /// <summary>
        /// Gets or sets the anchor day range of the pattern that will be used upon recalculation
        /// </summary>
        public int AnchorDaysRange
        {
            get { return _anchorDaysRange; }
            set
            {
                if (_anchorDaysRange != value)
                {
                    _anchorDaysRange = value;
                    OnPropertyChanged("AnchorDaysRange");
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the order should use an anchor for weeks
        /// </summary>
        public bool ShouldUseAnchorWeeks
        {
            get { return _shouldUseAnchorWeeks; }
            set
            {
                if (_shouldUseAnchorWeeks != value)
                {
                    _shouldUseAnchorWeeks = value;
                    OnPropertyChanged("ShouldUseAnchorWeeks");
                }
            }
        }

        /// <summary>
        /// Gets or sets the week range of the anchor
        /// </summary>
        public int AnchorWeeksRange
        {
            get { return _anchorWeeksRange; }
            set
            {
                if (_anchorWeeksRange != value)
                {
                    _anchorWeeksRange = value;
                    OnPropertyChanged("AnchorWeeksRange");
                }
            }
        }

        /// <summary>
        /// Gets or sets the anchor days wrap
        /// </summary>
        public bool AnchorDaysWrap
        {
            get { return _anchorDaysWrap; }
            set
            {
                if (_anchorDaysWrap == value)
                {
                    return;
                }

                _anchorDaysWrap = value;
                OnPropertyChanged("AnchorDaysWrap");
            }
        }

        /// <summary>
        /// Gets or sets the anchor weeks wrap
        /// </summary>
        public bool AnchorWeeksWrap
        {
            get { return _anchorWeeksWrap; }
            set
            {
                if (_anchorWeeksWrap == value)
                {
                    return;
                }

                _anchorWeeksWrap = value;
                OnPropertyChanged("AnchorWeeksWrap");
            }
        }

        public int PreviousWeek
        {
            get { return _previousWeek; }
            set
            {
                if (_previousWeek != value)
                {
                    _previousWeek = value;
                    OnPropertyChanged("PreviousWeek");
                }
            }
        }

        /// <summary>
        /// Registered as a child in the constructor; Populate and PrepareItem move the order's
        /// PreviousDays through its DaysOfWeek property.
        /// </summary>
        public IDaysOfTheWeekViewModel PreviousDaysViewModel { get; set; }

        public string PreviousTerritoryId
        {
            get { return _previousTerritoryId; }
            set
            {
                if (_previousTerritoryId != value)
                {
                    _previousTerritoryId = value;
                    OnPropertyChanged("PreviousTerritoryId");
                }
            }
        }

        public string PreviousOriginId
        {
            get { return _previousOriginId; }
            set
            {
                if (_previousOriginId != value)
                {
                    _previousOriginId = value;
                    OnPropertyChanged("PreviousOriginId");
                }
            }
        }

        public string OrderClassLookupText
        {
            get { return _orderClassLookupText; }
            set
            {
                if (_orderClassLookupText != value)
                {
                    _orderClassLookupText = value;
                    OnPropertyChanged("OrderClassLookupText");
                }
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

        public string RequiredOriginLookupText
        {
            get { return _requiredOriginLookupText; }
            set
            {
                if (_requiredOriginLookupText != value)
                {
                    _requiredOriginLookupText = value;
                    OnPropertyChanged("RequiredOriginLookupText");
                }
            }
        }

        public string RoutingSessionLookupText
        {
            get { return _routingSessionLookupText; }
            set
            {
                if (_routingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        public string ServicePatternSetLookupText
        {
            get { return _servicePatternSetLookupText; }
            set
            {
                if (_servicePatternSetLookupText != value)
                {
                    _servicePatternSetLookupText = value;
                    OnPropertyChanged("ServicePatternSetLookupText");
                }
            }
        }

        public int PreviousWeekMax
        {
            get { return _previousWeekMax; }
            set
            {
                if (_previousWeekMax != value)
                {
                    _previousWeekMax = value;
                    OnPropertyChanged("PreviousWeekMax");
                }
            }
        }

        public int AnchorWeeksRangeMax
        {
            get { return _anchorWeeksRangeMax; }
            set
            {
                if (_anchorWeeksRangeMax != value)
                {
                    _anchorWeeksRangeMax = value;
                    OnPropertyChanged("AnchorWeeksRangeMax");
                }
            }
        }

        public bool CanEditRoutingSession
        {
            get { return _canEditRoutingSession; }
            set
            {
                if (_canEditRoutingSession != value)
                {
                    _canEditRoutingSession = value;
                    OnPropertyChanged("CanEditRoutingSession");
                }
            }
        }

        /// <summary>
        /// Returns the identifier rule shared with other orders; Validate calls the same rule
        /// directly on Identifier.
        /// </summary>
        public override IdentifierValidationRule IdentifierValidator
        {
            get { return OrderBase.IdentifierValidator; }
        }

        /// <summary>
        /// Replaced with a new collection on each Populate; assigning this auto-property raises no
        /// change notification.
        /// </summary>
        public ObservableCollection<CheckedWeekViewModel> PreviousDeliveryWeeks { get; set; }

        /// <summary>
        /// Read from the current user's permissions on every get, so the result is not cached.
        /// </summary>
        public bool AllowModifyServiceTime
        {
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime); }
        }

        public bool AllowModifyServiceWindow
        {
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow); }
        }

        /// <summary>
        /// Keeps the delivery and pickup totals in step with a line-item collection. Added items
        /// are added to the totals, removed items are subtracted, and replaced items are subtracted
        /// with their old values and then added with their new ones. Any item whose type is not
        /// Delivery counts as a pickup. Other actions, such as Reset or Move, change no totals, but
        /// both notifications are still raised.
        /// </summary>
        private void LineItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (LineItem item in e.NewItems)
                {
                    if (item.Type == LineItemType.Delivery)
                    {
                        DeliveryQuantities += item.Quantities;
                    }
                    else
                    {
                        PickupQuantities += item.Quantities;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (LineItem item in e.OldItems)
                {
                    if (item.Type == LineItemType.Delivery)
                    {
                        DeliveryQuantities -= item.Quantities;
                    }
                    else
                    {
                        PickupQuantities -= item.Quantities;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (LineItem item in e.OldItems)
                {
                    if (item.Type == LineItemType.Delivery)
                    {
                        DeliveryQuantities -= item.Quantities;
                    }
                    else
                    {
                        PickupQuantities -= item.Quantities;
                    }
                }

                foreach (LineItem item in e.NewItems)
                {
                    if (item.Type == LineItemType.Delivery)
                    {
                        DeliveryQuantities += item.Quantities;
                    }
                    else
                    {
                        PickupQuantities += item.Quantities;
                    }
                }
            }

            // Both notifications are raised here because the compound assignments above go through
            // private auto-property setters that raise nothing themselves.
            OnPropertyChanged("DeliveryQuantities");
            OnPropertyChanged("PickupQuantities");
        }

        /// <summary>
        /// Builds one checked-week item per entry of weekBools, numbered from 1. For example,
        /// {true, false, true} gives weeks 1 and 3 checked and week 2 unchecked.
        /// </summary>
        private void PopulatePreviousDeliveryWeeks(bool[] weekBools)
        {
            PreviousDeliveryWeeks = new ObservableCollection<CheckedWeekViewModel>();

            for (int i = 0; i < weekBools.Length; i++)
            {
                PreviousDeliveryWeeks.Add(new CheckedWeekViewModel(i + 1, weekBools[i]));
                // Each item's PropertyChanged is forwarded as a PreviousDeliveryWeeks change, so
                // toggling a week reaches bindings on this view model.
                PreviousDeliveryWeeks[i].PropertyChanged += PreviousDeliveryWeeks_CheckValueChanged;
            }
        }

        private void PreviousDeliveryWeeks_CheckValueChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("PreviousDeliveryWeeks");
        }

        /// <summary>
        /// Joins the numbers of the checked weeks with commas, in collection order. For example,
        /// weeks 1 and 3 checked give "1,3", and no checked week gives an empty string.
        /// PreviousDeliveryWeeks must already be built by Populate, since Where throws on a null
        /// source.
        /// </summary>
        public string PreviousDeliveryWeeksToString()
        {
            var selectedWeeks = new List<string>();

            foreach (var week in PreviousDeliveryWeeks.Where(w => w.IsChecked).ToList())
            {
                selectedWeeks.Add(week.WeekNumber.ToString());
            }

            return string.Join(",", selectedWeeks);
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first failure: identifier format,
        /// identifier uniqueness, order state, service location, routing session, order class,
        /// required origin, and anchoring for time-period patterns. Base validation runs only when
        /// all of these pass.
        /// </summary>
        public override ValidationResult Validate()
        {

            ValidationResult vr = OrderBase.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!vr.IsValid) return vr;

            // Collects the identifier of every recurring order in the territory data store;
            // IsNewOrder is passed along to the duplicate check.
            var existingRecurringOrderIds = _territoryDataStore.GetRecurringOrders().Select(t => t.Identifier).ToList();

            vr = OrderBase.IdentifierValidator.ValidateDuplicates(Identifier, existingRecurringOrderIds, IsNewOrder);
            if (!vr.IsValid) return vr;

            // Order state is checked before any field, so a dispatched, cancelled, cancel-sent or
            // serviced order fails even when every field is valid.
            if (_orderState == OrderState.Dispatched)
            {
                return new ValidationResult(false, CoreResources.DispatchedRoutedOrderValidationCaption);
            }
            if (_orderState == OrderState.Cancelled || _orderState == OrderState.CancelSent)
            {
                return new ValidationResult(false, CoreResources.CancelledOrderValidationCaption);
            }
            if (_orderState == OrderState.Serviced)
            {
                return new ValidationResult(false, CoreResources.ServicedOrderValidationCaption);
            }

            // A null location with non-empty lookup text means the typed text did not resolve to a
            // location, and it is reported as an invalid service location property.
            if (ServiceLocation == null && !string.IsNullOrEmpty(ServiceLocationLookupText))
            {
                var invalidPropertyTitle = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.ServiceLocationTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyTitle));
            }

            vr = SimpleOrder.ServiceLocationValidator.Validate(ServiceLocation, CultureInfo.CurrentUICulture);
            if (!vr.IsValid) return vr;
            
            // The routing session has no lookup-text check, only the session validator.
            vr = RecurringOrder.SessionValidator.Validate(RoutingSession, CultureInfo.CurrentUICulture);
            if (!vr.IsValid) return vr;

            // Same unresolved-text test as for the service location, applied before the order
            // class validator runs.
            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
            {
                var invalidPropertyTitle = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.OrderClassTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyTitle));
            }

            vr = OrderBase.OrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);
            if (!vr.IsValid) return vr;
            
            // A null origin with empty text passes, because no validator follows for the origin
            // itself.
            if (RequiredOrigin == null && !string.IsNullOrEmpty(RequiredOriginLookupText))
            {
                var invalidPropertyTitle = string.Format(
                    CoreResources.InvalidPropertyTitleFormat,
                    CoreResources.RequiredOriginTitle);

                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyTitle));
            }

            // Anchoring by days or by weeks is rejected when the service pattern set is of the
            // TimePeriod type; other pattern types, or no set at all, let anchoring through.
            if (ServicePatternSet != null && ServicePatternSet.PatternType == ServicePatternType.TimePeriod)
                if (ShouldUseAnchorDays || ShouldUseAnchorWeeks)
                {
                    return new ValidationResult(
                        false, CoreResources.AnchoringNotSupportedForTimePeriodServicePatternsTitle);
                }

            return base.Validate();
        }

        /// <summary>
        /// Copies an order into the form inside an application wait scope that ends when the using
        /// block is disposed. base.Populate runs first, and later steps read EditState rather than
        /// the state argument.
        /// </summary>
        public override void Populate(SimpleRecurringOrder itemToPopulate, EntityEditState state, Collection<SimpleRecurringOrder> existingEntities = null)
        {
            using (new ApplicationWaitService())
            {
                var order = itemToPopulate;

                base.Populate(order, state, existingEntities);

                // Only an Existing order shows its identifier; new and cloned orders start with an
                // empty one, and a null identifier also becomes empty.
                if (state == EntityEditState.Existing)
                    Identifier = order.Identifier == null ? string.Empty : order.Identifier.ToString();
                else
                    Identifier = string.Empty;

                // Every state other than Existing, cloned included, counts as new for the
                // duplicate-identifier check in Validate.
                IsNewOrder = state != EntityEditState.Existing;
                AdditionalServiceTime = order.AdditionalServiceTime;
                _orderState = order.State;

                // A new order defaults to the currently open planning session. It starts with no
                // session when there is no context, the context holds no session, or that session
                // has a client entity key. Other states keep the order's own session.
                if (state == EntityEditState.New)
                {
                    var currentSession = PlanningSessionContext.Current;
                    if (currentSession == null || 
                        currentSession.Session == null || 
                        currentSession.Session.HasClientEntityKey())
                    {
                        RoutingSession = null;
                    }
                    else
                    {
                        RoutingSession = currentSession.Session;
                    }
                }
                else
                {
                    // in edit, use what the order says
                    RoutingSession = order.Session;
                }

                ForceBulkServiceTime = order.ForceBulkServiceTime;
                OrderClass = order.OrderClass;
                // The RouteEntityKeys setter also sets CanEditIdentifier, so the order's route
                // keys must not be null here.
                RouteEntityKeys = order.RouteEntityKeys;
                RequiredOrigin = order.RequiredRouteOrigin;
                Selector = order.Selector;
                UploadSelector = order.UploadSelector;

                DeliveryQuantities.Populate(order.DeliveryQuantities);
                PickupQuantities.Populate(order.PickupQuantities);
                
                // check if loaded using lazy loading
                if (EditState == EntityEditState.Existing && order.ServiceLocation == null)
                {
                    (_orderDataService as RecurringOrderDataService).AddServiceLocationsToRecurringOrders(new List<RecurringOrder>() { order });
                }
                // Assigned after the lazy-load step above, so a location that step adds to the
                // order is picked up.
                ServiceLocation = order.ServiceLocation;
                ServiceWindowOverrideDetailsListViewModel.Populate(order.TimeWindowClientDetailOverrides, EditState);

                // The loaded override arrays are kept only for existing orders; PrepareItem hands
                // them back when it rewrites overrides.
                if (EditState == EntityEditState.Existing)
                {
                    _originalOpenCloseTimesOverrides = order.OpenCloseOverrides;
                    _originalServiceWindowsOverrides = order.ServiceWindowOverrides;
                }

                ServicePatternSet = order.ServicePatternSet;
                NumberOfDaysToShift = order.NumberOfDaysToShift;
                IsConsideredForAssignDays = order.IsConsideredForAssignDays;
                ShouldUseAnchorDays = order.ShouldUseAnchorDays;
                AnchorDaysRange = order.AnchorDaysRange;
                ShouldUseAnchorWeeks = order.ShouldUseAnchorWeeks;
                AnchorWeeksRange = order.AnchorWeeksRange;
                AnchorDaysWrap = order.AnchorDaysWrap;
                AnchorWeeksWrap = order.AnchorWeeksWrap;

                PreviousDaysViewModel.DaysOfWeek = order.PreviousDays;
                PreviousWeek = order.PreviousWeek;
                PreviousTerritoryId = order.PreviousTerritoryIds;
                PreviousOriginId = order.PreviousOriginId;

                // The number of weeks shown comes from the current planning session's CycleWeeks,
                // with 1 when there is no session or no value. For example, CycleWeeks 4 is passed
                // to PreviousDeliveryWeeksToBoolArray, and each element it returns becomes one
                // week item.
                var weeks = PlanningSessionContext.Current != null &&
                            PlanningSessionContext.Current.Session != null &&
                            PlanningSessionContext.Current.Session.CycleWeeks != null
                                ? PlanningSessionContext.Current.Session.CycleWeeks.Value
                                : 1;

                var weekBools = order.PreviousDeliveryWeeksToBoolArray(weeks);
                PopulatePreviousDeliveryWeeks(weekBools);
                
                // These values are not bound to the form; they are held so that PrepareItem can
                // write them back.
                _coordinate = order.Coordinate;
                _coordinateOverride = order.CoordinateOverride;

                _cycleNumberOfTimeUnits = order.CycleNumberOfTimeUnits;
                _territoryEntityKeys = order.TerritoryEntityKeys;
                _currentServicePatternEntityKey = order.CurrentServicePatternEntityKey;
                // Any state other than Open locks the routing session for editing.
                if (order.State != OrderState.Open)
                {
                    CanEditRoutingSession = false;
                }
                // reset dirty flag after populating properties
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Writes the form's values onto item after base.PrepareItem has run. Line items are always
        /// emptied with a count of zero, and ShouldConsiderPreviousVisit is always set to false,
        /// whatever item held before.
        /// </summary>
        public override void PrepareItem(ref SimpleRecurringOrder item)
        {
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.AdditionalServiceTime = AdditionalServiceTime;
            item.Session = RoutingSession;
            item.ForceBulkServiceTime = ForceBulkServiceTime;
            item.OrderClass = OrderClass;
            item.RequiredRouteOrigin = RequiredOrigin;
            item.Selector = Selector;
            item.UploadSelector = UploadSelector;
            item.LineItems = new LineItem[0];
            item.NumberOfLineItems = 0;
            // Overrides are rewritten only when the override list has unsaved changes or the order
            // is a clone; otherwise item keeps the overrides it already has. The original arrays
            // from Populate go along with the edited list.
            if (ServiceWindowOverrideDetailsListViewModel.HasUnsavedChanges || EditState == EntityEditState.Cloned)
            {
                item.SetTimeWindowClientDetailOverrides(
                    new List<TimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                    _originalOpenCloseTimesOverrides,
                    _originalServiceWindowsOverrides);
            }

            // Each quantities view model fills a fresh Quantities instance by ref before it is
            // assigned, so delivery and pickup never share one object.
            Quantities quantities = new Quantities();
            DeliveryQuantities.PrepareItem(ref quantities);
            item.DeliveryQuantities = quantities;

            quantities = new Quantities();
            PickupQuantities.PrepareItem(ref quantities);
            item.PickupQuantities = quantities;

            item.ServiceLocation = ServiceLocation;
            item.ServicePatternSet = ServicePatternSet;
            item.NumberOfDaysToShift = NumberOfDaysToShift;
            item.IsConsideredForAssignDays = IsConsideredForAssignDays;
            item.ShouldUseAnchorDays = ShouldUseAnchorDays;
            item.AnchorDaysRange = AnchorDaysRange;
            item.ShouldUseAnchorWeeks = ShouldUseAnchorWeeks;
            item.AnchorWeeksRange = AnchorWeeksRange;
            item.AnchorDaysWrap = AnchorDaysWrap;
            item.AnchorWeeksWrap = AnchorWeeksWrap;

            item.PreviousDays = PreviousDaysViewModel.DaysOfWeek;
            item.PreviousWeek = PreviousWeek;
            // Checked weeks are stored as the comma-joined string, for example "1,3".
            item.PreviousDeliveryWeeks = PreviousDeliveryWeeksToString();
            item.PreviousTerritoryIds = PreviousTerritoryId;
            item.PreviousOriginId = PreviousOriginId;
            item.ShouldConsiderPreviousVisit = false;
            // A cycle length of zero or less is saved as 1; for example, 0 becomes 1, while 4
            // stays 4.
            item.CycleNumberOfTimeUnits = _cycleNumberOfTimeUnits > 0 ? _cycleNumberOfTimeUnits : 1; 
            // A clone is reopened and detached from the source order's territories and current
            // service pattern. Other orders keep them, with the territory keys copied into a new
            // array when present.
            if (EditState == EntityEditState.Cloned)
            {
                item.State = OrderState.Open;
                item.TerritoryEntityKeys = null;
                item.CurrentServicePatternEntityKey = null;
            }
            else
            {
                item.TerritoryEntityKeys = _territoryEntityKeys == null ? null : _territoryEntityKeys.ToArray();
                item.CurrentServicePatternEntityKey = _currentServicePatternEntityKey;
            }
            item.Coordinate = _coordinate;
            item.CoordinateOverride = _coordinateOverride;

            // Clears the dirty flag once every value has been copied into item, so the form reads
            // as saved.
            HasUnsavedChanges = false;
        }
    }
}
