/*
 * Backs a WPF edit view for a single SimpleOrder: Populate copies an entity into bindable
 * properties and child view models, Validate checks the edited values in a fixed order and stops
 * at the first failure, and PrepareItem writes the values back onto an entity. Line items,
 * service-window overrides, hazmat classes and the many quantity groups live in child view models
 * registered through AddChild. The region context and the current routing session context are read
 * on every access rather than cached, so mode flags, session choices and titles follow whatever is
 * current at the time. While the region sizes orders from line items, changes to the line-item
 * collection also adjust the delivery and pickup totals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using CoreProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// The lookup-bound references (order class, service location, managed-by user, required
    /// origin, routing session) each pair an object with a lookup text. The text is what the user
    /// typed, and the object is what that text resolved to. Validate treats non-empty text with a
    /// null object as an unresolved entry.
    /// </summary>
    public class SimpleOrderViewModel : RegionBasedEntityViewModel<SimpleOrder>
    {
        /// <summary>
        /// Used only in Populate, to resolve the current UserSession when the loaded order has no
        /// managing user.
        /// </summary>
        private readonly IUnityContainer _container;
        private string _identifier = string.Empty;
        private int _tabIndex;
        private bool _isNewOrder;
        private TimeSpan _additionalServiceTime = new TimeSpan(0);
        private DateTime? _beginDate;
        private DateTime? _endDate;
        private bool _forceBulkServiceTime;
        private int _urgency;
        private int _urgencyIncrease;
        private OrderClass _orderClass;
        private IEntityDataService<Order> _orderDataService;
        private string _preferredRouteIdentifier;
        /// <summary>
        /// Source of the business-unit and region flags behind the line-item mode, hazmat title,
        /// urgency limit and quantity recalculation.
        /// </summary>
        private readonly SingleRegionContext _regionContext;
        private Depot _requiredOrigin;
        private char? _selector;
        private char? _uploadSelector;
        private string _specialInstructions = string.Empty;
        /// <summary>
        /// Starts true and is only ever lowered by Populate, for orders whose state is not None.
        /// </summary>
        private bool _canEditRoutingSession = true;
        private ServiceLocation _serviceLocation;
        private string _preferredRouteIdentifierOverride;
        private int? _priorityOverride;
        /// <summary>
        /// Snapshots of the overrides as loaded for an existing order. PrepareItem hands them to
        /// SetTimeWindowClientDetailOverrides alongside the edited list.
        /// </summary>
        private TaskOpenCloseOverrideDetail[] _originalOpenCloseTimesOverrides;
        private TaskServiceWindowOverrideDetail[] _originalServiceWindowsOverrides;
        private User _managedBy;
        private string _takenBy;
        /// <summary>
        /// Carried from Populate to PrepareItem unchanged, with no bindable property.
        /// </summary>
        private long? _unassignedOrderGroupEntityKey;
        /// <summary>
        /// Both coordinates are round-tripped from the loaded entity to the prepared one without
        /// being exposed for editing.
        /// </summary>
        private Coordinate _coordinate;
        private Coordinate _coordinateOverride;
        private IEnumerable<long> _routeEntityKeys;
        private DailyRoutingSession _routingSession;
        private double? _netRevenue;
        /// <summary>
        /// Lookup texts are written straight into these fields by the object setters, with no
        /// change notification, and through their own properties when the user types.
        /// </summary>
        private string _orderClassLookupText = string.Empty;
        private string _serviceLocationLookupText = string.Empty;
        private string _managedByLookupText = string.Empty;
        private string _requiredOriginLookupText = string.Empty;
        private string _routingSessionLookupText = string.Empty;
        private LineItemTypeDefault _lineItemPreference;
        /// <summary>
        /// Loaded from the entity in Populate and read only by Validate to reject cancelled and
        /// serviced orders.
        /// </summary>
        private OrderState _orderState;

        /// <summary>
        /// The order of the constructor matters: the quantity view models must exist before the
        /// line-item collection event is hooked, because that handler updates DeliveryQuantities
        /// and PickupQuantities.
        /// </summary>
        public SimpleOrderViewModel(IUnityContainer container, 
            ITitleViewModel titleInfo,
            SingleRegionContext regionContext,
            LineItemListViewModel lineItemListControlViewModel,
            IEntityDataService<Order> orderDataService,
            IEntityDetailListViewModel<TimeWindowClientDetail> twOverridesDetailListViewModel)
        {
            titleInfo.Title = ProjectResources.OrdersTitle;
            _container = container;
            _regionContext = regionContext;
            _orderDataService = orderDataService;
            // Assigns a validator reached through the Order type rather than this instance, so the
            // region's maximum urgency becomes the limit for every use of that validator after
            // this view model is built.
            Order.UrgencyValidator.MaxValue = _regionContext.Region.MaxUrgency;
            // Evaluated once here; later changes in context do not update SupportsHazmat unless
            // something sets the property again.
            this.SupportsHazmat = this.GetSupportsHazmat();
            LineItemListViewModel = lineItemListControlViewModel;
            // The line-item grid may save only when the current user may save orders.
            LineItemListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order));
            AddChild(LineItemListViewModel);

            ServiceWindowOverrideDetailsListViewModel = twOverridesDetailListViewModel;
            // The override grid needs both the general order save permission and the separate
            // service-window permission; if either is missing, its save permission is false.
            ServiceWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof (Order)) && AllowModifyServiceWindow;
            AddChild(twOverridesDetailListViewModel);
            HazmatClassificationsViewModel = new HazmatClassificationsViewModel();
            AddChild(this.HazmatClassificationsViewModel);

            // Each quantity group gets its own QuantitiesViewModel, registered as a child, so
            // Populate and PrepareItem can move them one by one to and from the entity's matching
            // quantity fields.
            DeliveryQuantities = new QuantitiesViewModel();
            AddChild(DeliveryQuantities);
            PlannedDeliveryQuantities = new QuantitiesViewModel();
            AddChild(PlannedDeliveryQuantities);

            PickupQuantities = new QuantitiesViewModel();
            AddChild(PickupQuantities);
            PlannedPickupQuantities = new QuantitiesViewModel();
            AddChild(PlannedPickupQuantities);

            PlannedDeliveryCategory1Quantities = new QuantitiesViewModel();
            AddChild(PlannedDeliveryCategory1Quantities);
            PlannedDeliveryCategory2Quantities = new QuantitiesViewModel();
            AddChild(PlannedDeliveryCategory2Quantities);
            PlannedDeliveryCategory3Quantities = new QuantitiesViewModel();
            AddChild(PlannedDeliveryCategory3Quantities);

            PlannedPickupCategory1Quantities = new QuantitiesViewModel();
            AddChild(PlannedPickupCategory1Quantities);
            PlannedPickupCategory2Quantities = new QuantitiesViewModel();
            AddChild(PlannedPickupCategory2Quantities);
            PlannedPickupCategory3Quantities = new QuantitiesViewModel();
            AddChild(PlannedPickupCategory3Quantities);

            IncreaseQuantities = new QuantitiesViewModel();
            AddChild(IncreaseQuantities);

            // Hooked last so the quantity view models it updates already exist; the subscription
            // stays for the life of this instance.
            LineItemListViewModel.ItemsSource.CollectionChanged += LineItems_CollectionChanged;
            this.EntityCustomPropertiesViewModel = null;
        }

        public virtual string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if(_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }
        public int TabIndex
        {
            get { return _tabIndex; }
            set
            {
                if(_tabIndex != value)
                {
                    _tabIndex = value;
                    OnPropertyChanged("TabIndex", false, false);
                }
            }
        }
        public TimeSpan AdditionalServiceTime
        {
            get { return _additionalServiceTime; }
            set
            {
                if(_additionalServiceTime != value)
                {
                    _additionalServiceTime = value;
                    OnPropertyChanged("AdditionalServiceTime");
                }
            }
        }

        /// <summary>
        /// Accepts a non-null session only when its rolling flag matches the kind of lookup being
        /// shown. A mismatched session is dropped silently, with no exception and no notification.
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                if(RoutingSession != value)
                {
                    // Example: when the current context session is rolling,
                    // ShowRollingSessionLookupControl is true, so a daily session
                    // (IsRollingSession false) fails both clauses and is not stored.
                    if(value != null &&
                        ((ShowRollingSessionLookupControl && value.IsRollingSession) ||
                        (ShowDailySessionLookupControl && !value.IsRollingSession)))
                    {
                        _routingSession = value;
                        OnPropertyChanged("RoutingSession");
                    }
                    else if(value == null)
                    {
                        _routingSession = value;
                        OnPropertyChanged("RoutingSession");
                    }
                }
                // Runs even when the value was rejected or unchanged, so the lookup text snaps
                // back to the session actually held, or to empty when none is held.
                RoutingSessionLookupText = _routingSession == null ? string.Empty : _routingSession.ToString();
            }
        }
        public bool CanEditRoutingSession
        {
            get { return _canEditRoutingSession; }
            set
            {
                if(_canEditRoutingSession != value)
                {
                    _canEditRoutingSession = value;
                    OnPropertyChanged("CanEditRoutingSession");
                }
            }
        }

        /// <summary>
        /// Both flags dereference RoutingSessionContext.Current.Session, so reading them requires a
        /// current context with a session; exactly one of the two is true at any time.
        /// </summary>
        public bool ShowDailySessionLookupControl
        {
            get { return !RoutingSessionContext.Current.Session.IsRollingSession; }
        }
        public bool ShowRollingSessionLookupControl
        {
            get { return RoutingSessionContext.Current.Session.IsRollingSession; }
        }

        public DateTime? BeginDate
        {
            get { return _beginDate; }
            set
            {
                if(_beginDate != value)
                {
                    _beginDate = value;
                    OnPropertyChanged("BeginDate");
                }
            }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if(_endDate != value)
                {
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }
        
        public bool ForceBulkServiceTime
        {
            get { return _forceBulkServiceTime; }
            set
            {
                if(_forceBulkServiceTime != value)
                {
                    _forceBulkServiceTime = value;
                    OnPropertyChanged("ForceBulkServiceTime");
                }
            }
        }
        public int Urgency
        {
            get { return _urgency; }
            set
            {
                if(_urgency != value)
                {
                    _urgency = value;
                    OnPropertyChanged("Urgency");
                }
            }
        }
        public int UrgencyIncrease
        {
            get { return _urgencyIncrease; }
            set
            {
                if(_urgencyIncrease != value)
                {
                    _urgencyIncrease = value;
                    OnPropertyChanged("UrgencyIncrease");
                }
            }
        }

        public LineItemListViewModel LineItemListViewModel { get; set; }
        public LineItemTypeDefault LineItemPreference
        {
            get { return _lineItemPreference; }
            set
            {
                if(_lineItemPreference != value)
                {
                    _lineItemPreference = value;
                    OnPropertyChanged("LineItemPreference");
                }
            }
        }

        public OrderClass OrderClass
        {
            get { return _orderClass; }
            set
            {
                if(_orderClass != value)
                {
                    _orderClass = value;
                    OnPropertyChanged("OrderClass");
                }

                // The lookup text is written to the field directly, without notification, and only
                // for a non-null value. Setting null leaves any typed text in place, which
                // Validate then reports as an unresolved order class.
                if(value != null)
                    _orderClassLookupText = value.ToString();
            }
        }
        public Depot RequiredOrigin
        {
            get { return _requiredOrigin; }
            set
            {
                if(_requiredOrigin != value)
                {
                    _requiredOrigin = value;
                    OnPropertyChanged("RequiredOrigin");
                }
                if(value != null)
                    _requiredOriginLookupText = value.ToString();
            }
        }
        /// <summary>
        /// Expects a non-null sequence. Any route key makes the identifier read-only, and an empty
        /// sequence makes it editable again. No change notification is raised for the keys
        /// themselves.
        /// </summary>
        public IEnumerable<long> RouteEntityKeys
        {
            get { return _routeEntityKeys; }
            set
            {
                _routeEntityKeys = value;
                base.CanEditIdentifier = !_routeEntityKeys.Any();
            }
        }

        public char? Selector
        {
            get { return _selector; }
            set
            {
                if(_selector != value)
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
                if (_uploadSelector != value)
                {
                    _uploadSelector = value;
                    OnPropertyChanged("UploadSelector");
                }
            }
        }

        public string SpecialInstructions
        {
            get { return _specialInstructions; }
            set
            {
                if(_specialInstructions != value)
                {
                    _specialInstructions = value;
                    OnPropertyChanged("SpecialInstructions");
                }
            }
        }

        public string PreferredRouteIdentifierOverride
        {
            get { return _preferredRouteIdentifierOverride; }
            set
            {
                if(_preferredRouteIdentifierOverride != value)
                {
                    _preferredRouteIdentifierOverride = value;
                    OnPropertyChanged("PreferredRouteIdentifierOverride");
                }
            }
        }
        public int? PriorityOverride
        {
            get { return _priorityOverride; }
            set
            {
                if(_priorityOverride != value)
                {
                    _priorityOverride = value;
                    OnPropertyChanged("PriorityOverride");
                }
            }
        }
        public virtual double? NetRevenue
        {
            get { return _netRevenue; }
            set
            {
                if (_netRevenue != value)
                {
                    _netRevenue = value;
                    OnPropertyChanged("NetRevenue");
                }
            }
        }
        
        public IEntityDetailListViewModel<TimeWindowClientDetail> ServiceWindowOverrideDetailsListViewModel { get; private set; }
        public HazmatClassificationsViewModel HazmatClassificationsViewModel { get; set; }
        public QuantitiesViewModel DeliveryQuantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryQuantities { get; private set; }
        public QuantitiesViewModel PickupQuantities { get; private set; }
        public QuantitiesViewModel PlannedPickupQuantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryCategory1Quantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryCategory2Quantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryCategory3Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory1Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory2Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory3Quantities { get; private set; }
        public QuantitiesViewModel IncreaseQuantities { get; private set; }

        public virtual ServiceLocation ServiceLocation
        {
            get { return _serviceLocation; }
            set
            {
                if(_serviceLocation != value)
                {
                    _serviceLocation = value;
                    OnPropertyChanged("ServiceLocation");
                    // AddressContactInfoString is derived from the service location, so it is
                    // re-announced whenever the location changes.
                    OnPropertyChanged("AddressContactInfoString");
                }

                if(value != null)
                    _serviceLocationLookupText = value.ToString();
            }
        }

        public User ManagedBy
        {
            get { return _managedBy; }
            set
            {
                // Compares through the getter, which returns the same field, so this behaves like
                // the other reference setters; the lookup text is again kept for null.
                if(ManagedBy != value)
                {
                    _managedBy = value;
                    OnPropertyChanged("ManagedBy");
                }
                if(value != null)
                    _managedByLookupText = value.ToString();
            }
        }
        public string TakenBy
        {
            get { return _takenBy; }
            set
            {
                if(_takenBy != value)
                {
                    _takenBy = value;
                    OnPropertyChanged("TakenBy");
                }
            }
        }

        /// <summary>
        /// Both the business-unit line-item switch and the region's sizing switch must be on;
        /// IsLineItemMode checks only the first.
        /// </summary>
        public bool UsingLineItemsToCalculateQuantities
        {
            get { return _regionContext.BusinessUnit.UseLineItems && _regionContext.Region.UseLineItemsToCalculateOrderSizes; }
        }

        public bool IsLineItemMode
        {
            get { return _regionContext.BusinessUnit.UseLineItems; }
        }
        public bool IsNotLineItemMode
        {
            get { return !_regionContext.BusinessUnit.UseLineItems; }
        }

        public bool SupportsHazmat { get; set; }

        public string HazmatTitle
        {
            get
            {
                Country country = _regionContext.BusinessUnit.DefaultCountry;

                // A null default country, or one whose ISO3 abbreviation is exactly "USA" (a
                // case-sensitive comparison), gets the hazmat tab title; any other country gets
                // the dangerous-goods title.
                if(country != null && !country.ISO3Abbr.Equals("USA"))
                    return OrderEditView.DangerousGoodsTabTitle;
                else
                    return OrderEditView.HazmatTabTitle;
            }
        }

        public bool IsNewOrder
        {
            get { return _isNewOrder; }
            set
            {
                if(_isNewOrder != value)
                {
                    _isNewOrder = value;
                    OnPropertyChanged("IsNewOrder", false, false);
                }
            }
        }

        // CountryFormatPhone and contact information strings
        public string AddressContactInfoString
        {
            get
            {
                // With no service location the text is empty; otherwise each of contact, alternate
                // contact and phone adds one formatted line, and a part that is null or blank adds
                // nothing.
                if (ServiceLocation == null)
                {
                    return "";
                }

                // AppendLine leaves a trailing line break after the last part, so a location with
                // only a phone number yields one line followed by a newline.
                StringBuilder addressContactInfo = new StringBuilder();
                if (ServiceLocation.Contact != null && string.IsNullOrWhiteSpace(ServiceLocation.Contact.ToString()) == false)
                {
                    string line = String.Format(ProjectResources.ContactFormat, ServiceLocation.Contact);
                    addressContactInfo.AppendLine(line);
                }
                if (ServiceLocation.AlternateContact != null && string.IsNullOrWhiteSpace(ServiceLocation.AlternateContact.ToString()) == false)
                {
                    string line = String.Format(ProjectResources.AlternateContactFormat, ServiceLocation.AlternateContact);
                    addressContactInfo.AppendLine(line);
                }

                if (!string.IsNullOrWhiteSpace(ServiceLocation.CountryFormatPhoneNumber))
                {
                    string line = String.Format(ProjectResources.PhoneNumberFormat, ServiceLocation.CountryFormatPhoneNumber);
                    addressContactInfo.AppendLine(line);
                }

                return addressContactInfo.ToString();
            }
        }

        /// <summary>
        /// Unlike the object setters, these text setters raise change notifications, because they
        /// are driven by the user typing into the lookup controls.
        /// </summary>
        public string OrderClassLookupText
        {
            get { return _orderClassLookupText; }
            set
            {
                if (_orderClassLookupText != value)
                {
                    _orderClassLookupText = value;
                    this.OnPropertyChanged("OrderClassLookupText");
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
                    this.OnPropertyChanged("ServiceLocationLookupText");
                }
            }
        }
        public string ManagedByLookupText
        {
            get { return _managedByLookupText; }
            set
            {
                if (_managedByLookupText != value)
                {
                    _managedByLookupText = value;
                    this.OnPropertyChanged("ManagedByLookupText");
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
                    this.OnPropertyChanged("RequiredOriginLookupText");
                }
            }
        }
        public string RoutingSessionLookupText
        {
            get { return _routingSessionLookupText; }
            set
            {
                if(_routingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    this.OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        #region Implemented abstract/virtual members

        /// <summary>
        /// Uses the same identifier rule that Validate applies first, so the base class and
        /// Validate agree on what an identifier may be.
        /// </summary>
        public override IdentifierValidationRule IdentifierValidator
        {
            get { return OrderBase.IdentifierValidator; }
        }

        /// <summary>
        /// Indicates whether the user has the APEX Dispatcher's Separate Service Time/Service Window edit
        /// permissions for modifying service times. If it returns false, then the UI should disable
        /// editing the Additional Service time map element.
        /// </summary>
        public bool AllowModifyServiceTime
        {
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime); }
        }

        /// <summary>
        /// Indicates whether the user has the APEX Dispatcher's Separate Service Time/Service Window edit
        /// permissions for modifying service windows. If it returns false, then the UI should disable
        /// editing the Service Window detail grid.
        /// </summary>
        public bool AllowModifyServiceWindow
        {
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow); }
        }

        #endregion Implemented abstract/virtual members

        #region Event Handlers
        /// <summary>
        /// Keeps the delivery and pickup totals in step with edits to the line-item grid, but only
        /// while the region sizes orders from line items; otherwise the handler does nothing at
        /// all.
        /// </summary>
        private void LineItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only the region flag is tested here, not the business-unit line-item switch that
            // UsingLineItemsToCalculateQuantities also requires.
            if(_regionContext.Region.UseLineItemsToCalculateOrderSizes)
            {
                if(e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach(LineItem arg in e.NewItems)
                    {
                        // Any line-item type other than Delivery is counted as pickup.
                        if(arg.Type == LineItemType.Delivery)
                        {
                            // Uses the addition operator defined for QuantitiesViewModel with
                            // Quantities and assigns the result back through the private setter.
                            DeliveryQuantities += arg.Quantities;
                        }
                        else
                        {
                            PickupQuantities += arg.Quantities;
                        }
                    }
                }

                if(e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach(LineItem arg in e.OldItems)
                    {
                        if(arg.Type == LineItemType.Delivery)
                        {
                            DeliveryQuantities -= arg.Quantities;
                        }
                        else
                        {
                            PickupQuantities -= arg.Quantities;
                        }
                    }
                }

                // A replacement first takes out the old items and then adds the new ones. For
                // example, swapping a delivery item for a pickup item moves its contribution from
                // the delivery total to the pickup total.
                if(e.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach(LineItem arg in e.OldItems)
                    {
                        if(arg.Type == LineItemType.Delivery)
                        {
                            DeliveryQuantities -= arg.Quantities;
                        }
                        else
                        {
                            PickupQuantities -= arg.Quantities;
                        }
                    }

                    foreach(LineItem arg in e.NewItems)
                    {
                        if(arg.Type == LineItemType.Delivery)
                        {
                            DeliveryQuantities += arg.Quantities;
                        }
                        else
                        {
                            PickupQuantities += arg.Quantities;
                        }
                    }
                }
                // Raised for every action while the region flag is on, including Reset and Move,
                // which change neither total here.
                OnPropertyChanged("DeliveryQuantities");
                OnPropertyChanged("PickupQuantities");
            }
        }

        #endregion Event Handlers
        #region Overrides

        /// <summary>
        /// Returns the first failure only, so the user sees one message at a time. The checks run
        /// in this order: identifier, order state, then each lookup (typed text before its own
        /// validator), then dates, required origin and finally the base rules.
        /// </summary>
        public override ValidationResult Validate()
        {
            // Check for the bare-minimum Order identifier rules before checking others
            var result = OrderBase.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            // An invalid identifier stops validation before the order state or any field is
            // examined.
            if(!result.IsValid)
            {
                return result;
            }

            // Cancelled, cancelled-in-error and serviced orders fail validation whatever their
            // field values are, which in effect makes them read-only for saving.
            if((_orderState == OrderState.Cancelled) || (_orderState == OrderState.CancelledInError))
            {
                return new ValidationResult(false, CoreProjectResources.CancelledOrderValidationCaption);
            }
            else if(_orderState == OrderState.Serviced)
            {
                return new ValidationResult(false, CoreProjectResources.ServicedOrderValidationCaption);
            }

            // Check the currently selected (lookup) values for validity
            string str = string.Empty;
            // Typed text that did not resolve to an order class is reported as an invalid entry.
            // An empty text with a null class falls through to the order class validator, which
            // decides whether a missing class is allowed.
            if(this.OrderClass == null && (!string.IsNullOrEmpty(this.OrderClassLookupText)))
            {
                str = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.OrderClassTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, str));
            }

            // The same two-step pattern repeats for service location and managed-by: first
            // unresolved text, then the validator reached through the entity type.
            result = OrderBase.OrderClassValidator.Validate(this.OrderClass, System.Globalization.CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            if(this.ServiceLocation == null && (!string.IsNullOrEmpty(this.ServiceLocationLookupText)))
            {
                str = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.ServiceLocationTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, str));
            }

            result = SimpleOrder.ServiceLocationValidator.Validate(this.ServiceLocation, System.Globalization.CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            if(this.ManagedBy == null && (!string.IsNullOrEmpty(this.ManagedByLookupText)))
            {
                str = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.ManagedByTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, str));
            }

            result = Order.ManagedByUserValidator.Validate(this.ManagedBy, System.Globalization.CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            // The begin date has its own validator; the end date is checked only against the begin
            // date.
            result = Order.BeginDateValueValidator.Validate(this.BeginDate, System.Globalization.CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            // Lifted nullable comparison: when BeginDate is null the test is false and passes.
            // Example: a begin date of the 5th and an end date of the 3rd fail, while the same
            // date on both passes.
            if(this.EndDate.HasValue && (this.BeginDate > this.EndDate.Value))
            {
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, ProjectResources.BeginDateCannotBeAfterTheEndDateError));
            }

            // The required origin gets only the unresolved-text check; a null origin with empty
            // text is accepted here.
            if(this.RequiredOrigin == null && (!string.IsNullOrEmpty(this.RequiredOriginLookupText)))
            {
                str = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.RequiredOriginTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, str));
            }

            // Reached only when every check above passed.
            return base.Validate();
        }

        /// <summary>
        /// Loads an entity into this view model. The state argument chooses between fresh defaults
        /// (New), server values (Existing) and copied values (other states, such as Cloned, which
        /// take the non-New branches below).
        /// </summary>
        public override void Populate(SimpleOrder itemToPopulate, EntityEditState state, Collection<SimpleOrder> existingEntities = null)
        {
            // The wait service is active for the whole load and ends when the using block disposes
            // it.
            using (new ApplicationWaitService())
            {
                SimpleOrder info = itemToPopulate;
                // The base class is populated first; EditState, used further down, is read after
                // this call.
                base.Populate(info, state, existingEntities);

                if(state == EntityEditState.Existing)
                {
                    // Refresh the data on screen with the server values.
                    Identifier = info.Identifier ?? string.Empty;
                }
                else
                {
                    // Any state other than Existing, including a clone, starts with a blank
                    // identifier and the first tab.
                    Identifier = string.Empty;
                    TabIndex = 0;
                }

                // True for every state except Existing, so a cloned order counts as new for the
                // line-item preference default.
                IsNewOrder = state != EntityEditState.Existing;

                AdditionalServiceTime = info.AdditionalServiceTime;
                _orderState = info.State;

                if (state == EntityEditState.New)
                {
                    RoutingSessionContext routingSessionContext = RoutingSessionContext.Current;

                    // With no current routing session, a new order has no session and begins
                    // today; otherwise it adopts the current session and that session's date. A
                    // new order never starts with an end date.
                    if(routingSessionContext == null || routingSessionContext.Session == null)
                    {
                        RoutingSession = null;
                        BeginDate = DateTime.Today;
                    }
                    else
                    {
                        RoutingSession = routingSessionContext.Session;
                        BeginDate = routingSessionContext.Session.SessionDateValue;
                    }

                    EndDate = null;
                }
                else
                {
                    // In modify mode, the Session will only be set if the session exists.
                    if(this.ShowRollingSessionLookupControl)
                    {
                        // If the session isn't even assigned, set the Routing Session lookup control to also be unset
                        if(info.Session == null)
                        {
                            // In rolling-session mode an existing order with no session shows an
                            // empty lookup.
                            RoutingSession = null;
                        }
                        else
                        {
                            // If the session is assigned, see if it matches the ApplicationContext's RoutingSessionContext
                            RoutingSessionContext routingSessionContext = RoutingSessionContext.Current;
                            // Matching by EntityKey lets the already loaded context session be
                            // reused. Only a different session is fetched through the routing
                            // session data service.
                            if(routingSessionContext != null && routingSessionContext.Session != null && 
                                routingSessionContext.Session.EntityKey == info.Session.EntityKey)
                            {
                                // If the session IS acive in the APEX client, then assign it
                                RoutingSession = routingSessionContext.Session;
                            }
                            else
                            {
                                // If the session IS NOT active in the APEX client, then retrieve the session and assign it
                                IRoutingSessionDataService routingSessionService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRoutingSessionDataService>();
                                // The retrieved session still goes through the RoutingSession
                                // setter, which drops it if it is not a rolling session.
                                RoutingSession = routingSessionService.RetrieveEntityByKey(info.Session.EntityKey, null, false, null);
                            }
                        }
                    }
                    else
                    {
                        // If showing the "Daily Session Lookup", then the control should only ever be populated w/ items (no additional session retrieval required)
                        RoutingSession = info.Session;
                    }

                    // Existing and cloned orders keep their stored begin and end dates.
                    BeginDate = info.BeginDateValue;
                    EndDate = info.EndDateValue;
                }

                // Once an order has any state other than None, its session can no longer be
                // changed from this view.
                if(info.State != OrderState.None)
                {
                    CanEditRoutingSession = false;
                }

                ForceBulkServiceTime = info.ForceBulkServiceTime;
                // Missing urgency values load as zero.
                Urgency = info.Urgency.GetValueOrDefault(0);
                UrgencyIncrease = info.UrgencyIncrease.GetValueOrDefault(0);
                // The line items are loaded before the stored quantity totals further down, so the
                // totals read from the entity are applied after any changes the line-item load
                // made to them.
                LineItemListViewModel.Populate(info.LineItems, info.ClientType, state);
                if(IsNewOrder)
                {
                    // New orders take the business unit's default line-item type, where Delivery
                    // maps to Delivery and every other type maps to Pickup; other orders keep
                    // their stored preference.
                    LineItemPreference = (_regionContext.BusinessUnit.Defaults.LineItemType == LineItemType.Delivery) ?
                        LineItemTypeDefault.Delivery : LineItemTypeDefault.Pickup;
                }
                else
                {
                    LineItemPreference = info.LineItemPreference;
                }

                if(info.ManagedByUser != null)
                {
                    ManagedBy = info.ManagedByUser;
                }
                else
                {
                    // An order without a managing user defaults to the signed-in user from the
                    // UserSession resolved through the container.
                    UserSession _userSession = _container.Resolve<UserSession>();
                    ManagedBy = _userSession.User;
                }

                OrderClass = info.OrderClass;
                // Passed straight to the RouteEntityKeys setter, so the entity must supply a
                // non-null sequence; routed orders lock their identifier.
                RouteEntityKeys = info.RouteEntityKeys;
                RequiredOrigin = info.RequiredRouteOrigin;
                Selector = info.Selector;
                UploadSelector = info.UploadSelector;
                SpecialInstructions = info.SpecialInstructions;
                TakenBy = info.TakenBy;
                PreferredRouteIdentifierOverride = info.PreferredRouteIdentifierOverride;
                _preferredRouteIdentifier = info.PreferredRouteIdentifier;
                _unassignedOrderGroupEntityKey = info.UnassignedOrderGroupEntityKey;
                NetRevenue = info.NetRevenue;

                // In line-item mode the order's hazmat classes are the union of every loaded line
                // item's flags. For example, one item with class A and another with class B gives
                // A|B. Otherwise the order's own flags are shown.
                if(IsLineItemMode)
                {
                    NetworkHazmatTypeFlags flags = NetworkHazmatTypeFlags.None;
                    if(info.LineItems != null)
                    {
                        foreach(LineItem item in info.LineItems)
                        {
                            flags |= item.HazmatTypeFlags;
                        }
                    }
                    HazmatClassificationsViewModel.HazmatClassifications = flags;
                }
                else
                {
                    HazmatClassificationsViewModel.HazmatClassifications = info.HazmatTypeFlags;
                }

                DeliveryQuantities.Populate(info.DeliveryQuantities);
                PlannedDeliveryQuantities.Populate(info.PlannedDeliveryQuantities);
                PickupQuantities.Populate(info.PickupQuantities);
                PlannedPickupQuantities.Populate(info.PlannedPickupQuantities);

                PlannedDeliveryCategory1Quantities.Populate(info.PlannedDeliveryCategory1Quantities);
                PlannedDeliveryCategory2Quantities.Populate(info.PlannedDeliveryCategory2Quantities);
                PlannedDeliveryCategory3Quantities.Populate(info.PlannedDeliveryCategory3Quantities);

                PlannedPickupCategory1Quantities.Populate(info.PlannedPickupCategory1Quantities);
                PlannedPickupCategory2Quantities.Populate(info.PlannedPickupCategory2Quantities);
                PlannedPickupCategory3Quantities.Populate(info.PlannedPickupCategory3Quantities);

                // An order without a primary task shows an empty Quantities for the increase
                // group.
                IncreaseQuantities.Populate(info.PrimaryTask != null ? info.PrimaryTask.IncreaseQuantities : new Quantities());

                // A new order always starts without a service location; a cloned order keeps the
                // source's location.
                ServiceLocation = state == EntityEditState.New ? null : info.ServiceLocation;
                // Passes the view model's EditState, as set by the base populate, rather than the
                // state argument.
                ServiceWindowOverrideDetailsListViewModel.Populate(info.TimeWindowClientDetailOverrides, this.EditState);

                _coordinate = info.Coordinate;
                _coordinateOverride = info.CoordinateOverride;
                
                // Backup the original Time Window Task overrides so on save we know the original times we started with to remove.
                if(EditState == EntityEditState.Existing )
                {
                    // Only existing orders record their original overrides; for other states these
                    // fields keep whatever they held before.
                    _originalOpenCloseTimesOverrides = info.OpenCloseOverrides;
                    _originalServiceWindowsOverrides = info.ServiceWindowOverrides;
                }

                PriorityOverride = info.PriorityOverride;

                // Cleared last, after all the property writes above, so a freshly loaded order
                // starts with no pending changes.
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// The reverse of Populate: writes the edited values onto the given entity after the base
        /// class has prepared it. The caller then works with the filled-in item.
        /// </summary>
        public override void PrepareItem(ref SimpleOrder item)
        {
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.AdditionalServiceTime = AdditionalServiceTime;
            item.Session = RoutingSession;
            item.BeginDateValue = BeginDate;
            item.EndDateValue = EndDate;
            item.ForceBulkServiceTime = ForceBulkServiceTime;
            item.Urgency = Urgency;
            item.UrgencyIncrease = UrgencyIncrease;
            // The line items are copied into a new array from the grid's current Items, so later
            // grid edits do not change the prepared entity's array.
            item.LineItems = new List<LineItem>(LineItemListViewModel.Items).ToArray();
            item.LineItemPreference = LineItemPreference;
            item.OrderClass = OrderClass;
            item.RequiredRouteOrigin = RequiredOrigin;
            item.Selector = Selector;
            item.UploadSelector = UploadSelector;
            item.SpecialInstructions = SpecialInstructions;
            item.ManagedByUser = ManagedBy;
            item.TakenBy = TakenBy;
            item.PreferredRouteIdentifierOverride = PreferredRouteIdentifierOverride;
            item.PreferredRouteIdentifier = _preferredRouteIdentifier;
            // Counts every line item in the array, including any marked for deletion.
            item.NumberOfLineItems = item.LineItems.GetLength(0);
            item.UnassignedOrderGroupEntityKey = _unassignedOrderGroupEntityKey;
            item.NetRevenue = NetRevenue;

            // The overrides are rewritten only when the override grid has unsaved edits or the
            // order is a clone. The original snapshots are passed so the entity knows which times
            // it started with; untouched overrides are left as they were.
            if(ServiceWindowOverrideDetailsListViewModel.HasUnsavedChanges || EditState == EntityEditState.Cloned)
            {
                item.SetTimeWindowClientDetailOverrides(
                    new List<TimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                    _originalOpenCloseTimesOverrides,
                    _originalServiceWindowsOverrides);
            }

            // In line-item mode the order's hazmat classes are rebuilt from scratch as the union
            // of the line items' flags, skipping items marked for deletion, so removing the only
            // class-A item drops class A from the order.
            if(IsLineItemMode)
            {
                item.HazmatTypeFlags = NetworkHazmatTypeFlags.None;
                foreach(LineItem li in item.LineItems)
                {
                    if (li.Action != ActionType.Delete)
                        item.HazmatTypeFlags |= li.HazmatTypeFlags;
                }
            }
            else
            {
                item.HazmatTypeFlags = HazmatClassificationsViewModel.HazmatClassifications;
            }


            // Each quantity group is written into a fresh Quantities instance through its view
            // model's PrepareItem and then assigned to the matching field on the entity.
            Quantities quantities = new Quantities();
            DeliveryQuantities.PrepareItem(ref quantities);
            item.DeliveryQuantities = quantities;

            quantities = new Quantities();
            PickupQuantities.PrepareItem(ref quantities);
            item.PickupQuantities = quantities;

            quantities = new Quantities();
            PlannedDeliveryCategory1Quantities.PrepareItem(ref quantities);
            item.PlannedDeliveryCategory1Quantities = quantities;

            quantities = new Quantities();
            PlannedDeliveryCategory2Quantities.PrepareItem(ref quantities);
            item.PlannedDeliveryCategory2Quantities = quantities;

            quantities = new Quantities();
            PlannedDeliveryCategory3Quantities.PrepareItem(ref quantities);
            item.PlannedDeliveryCategory3Quantities = quantities;

            quantities = new Quantities();
            PlannedPickupCategory1Quantities.PrepareItem(ref quantities);
            item.PlannedPickupCategory1Quantities = quantities;

            quantities = new Quantities();
            PlannedPickupCategory2Quantities.PrepareItem(ref quantities);
            item.PlannedPickupCategory2Quantities = quantities;

            quantities = new Quantities();
            PlannedPickupCategory3Quantities.PrepareItem(ref quantities);
            item.PlannedPickupCategory3Quantities = quantities;

            quantities = new Quantities();
            IncreaseQuantities.PrepareItem(ref quantities);
            item.IncreaseQuantities = quantities;

            item.ServiceLocation = ServiceLocation;
            // The coordinates go back exactly as they were loaded, since this view offers no way
            // to edit them.
            item.Coordinate = _coordinate;
            item.CoordinateOverride = _coordinateOverride;
            item.PriorityOverride = PriorityOverride;
            
            // Marks the view as saved once the entity holds every edited value.
            HasUnsavedChanges = false;
        }
        #endregion
    }
}
