/*
 * Backs an edit form for a transfer recurring order. Populate copies an entity's fields into
 * bindable properties and child view models, the user edits them, Validate checks the edited
 * values in a fixed order and stops at the first failure, and PrepareItem writes the values back
 * onto an entity. Several values the form does not show are captured in Populate only so that
 * PrepareItem can write them back, so Populate must run before PrepareItem: coordinates, territory
 * keys, cycle length, the current service pattern key and the original override arrays. Location,
 * order class, depot, routing session and service pattern properties each pair an object with a
 * lookup text. Validate treats a non-empty text with no resolved object as an entry that matched
 * nothing. The routing session also sets the upper bounds published for the previous-week and
 * anchor-week inputs.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Text;
using Fenrario.Base.SystemExtensions;
using System.Windows.Controls;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// The overrides in this class call into RegionBasedEntityViewModel at fixed points.
    /// base.Populate runs before any order field is read, and base.PrepareItem runs before any item
    /// field is written. base.Validate runs only after every check in this class has passed.
    /// </summary>
    public class TransferRecurringOrderViewModel : RegionBasedEntityViewModel<TransferRecurringOrder>
    {
        private readonly SingleRegionContext _regionContext;
        private readonly IUnityContainer _container;
        private IEntityDataService<RecurringOrder> _orderDataService;
        /// <summary>
        /// Source of the recurring orders whose identifiers Validate compares against when it
        /// checks for duplicates.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Override arrays as they were on the loaded order. Populate sets them only for an
        /// existing order. PrepareItem passes them, together with the edited list items, to the
        /// entity's Set...TimeWindowClientDetailOverrides methods.
        /// </summary>
        private TaskOpenCloseOverrideDetail[] _originalPickupOpenCloseTimesOverrides;
        private TaskServiceWindowOverrideDetail[] _originalPickupServiceWindowsOverrides;
        private TaskOpenCloseOverrideDetail[] _originalDeliveryOpenCloseTimesOverrides;
        private TaskServiceWindowOverrideDetail[] _originalDeliveryServiceWindowsOverrides;
        /// <summary>
        /// None of these values has a control on this form. Populate copies them from the loaded
        /// order, and PrepareItem writes them back unchanged, except that a clone loses its
        /// territory keys and current service pattern key.
        /// </summary>
        private Coordinate _coordinate;
        private Coordinate _pickupCoordinateOverride;
        private Coordinate _deliveryCoordinateOverride;
        private bool _hasPickupCoordinateOverride;
        private bool _hasDeliveryCoordinateOverride;
        private IEnumerable<long> _territoryEntityKeys;
        /// <summary>
        /// Copied in Populate. PrepareItem writes 1 in its place when it is zero or negative.
        /// </summary>
        private int _cycleNumberOfTimeUnits;
        /// <summary>
        /// State of the loaded order. Validate rejects dispatched, cancelled, cancelled-deleted and
        /// serviced orders before it checks any location.
        /// </summary>
        private OrderState _orderState;
        private long? _currentServicePatternEntityKey;

        /// <summary>
        /// Builds the child view models once, and Populate fills them later. Each child is
        /// registered through AddChild so the base class knows about it.
        /// </summary>
        public TransferRecurringOrderViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel, ITitleViewModel titleInfo, SingleRegionContext regionContext, IEntityDataService<RecurringOrder> orderDataService, ITerritoryDataStore territoryDataStore, IUnityContainer container)
        {
            titleInfo.Title = ProjectResources.RecurringOrdersTitle;
            _regionContext = regionContext;
            _orderDataService = orderDataService;
            _territoryDataStore = territoryDataStore;
            _container = container;

            // The previous-days selector comes in from the caller, not from the container.
            // Populate sets its DaysOfWeek and PrepareItem reads them back.
            PreviousDaysViewModel = daysOfTheWeekViewModel;
            AddChild(PreviousDaysViewModel);

            // The pickup and delivery lists are resolved separately, so each side edits its own
            // instance. Each list can be saved only when the user can save orders and also holds
            // the service window permission. The permission is read once here, so a change to it
            // after construction does not reach the lists.
            PickupTimeWindowOverrideDetailsListViewModel = container.Resolve<IEntityDetailListViewModel<TimeWindowClientDetail>>();
            PickupTimeWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order)) && AllowModifyServiceWindow;
            AddChild(PickupTimeWindowOverrideDetailsListViewModel);

            DeliveryTimeWindowOverrideDetailsListViewModel = container.Resolve<IEntityDetailListViewModel<TimeWindowClientDetail>>();
            DeliveryTimeWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order)) && AllowModifyServiceWindow;
            AddChild(DeliveryTimeWindowOverrideDetailsListViewModel);

            // Only the delivery side gets a quantities child. PrepareItem builds pickup quantities
            // as a new empty set.
            DeliveryQuantities  = new QuantitiesViewModel();
            AddChild(DeliveryQuantities);

            // No custom-properties child is set for this form.
            EntityCustomPropertiesViewModel = null;
        }



        private Location _pickupLocation;
        /// <summary>
        /// Changing the location also raises a change for PickupAddressContactInfoString, which is
        /// computed from it. The lookup text field is overwritten with the location's text on every
        /// non-null set, even when the location is unchanged. Because the field is written
        /// directly, no change notification fires for PickupLocationLookupText. A null value leaves
        /// the text as it was, which lets Validate spot typed text that matched no location.
        /// </summary>
        public virtual Location PickupLocation
        {
            get
            {
                return _pickupLocation;
            }
            set
            {
                if (_pickupLocation != value)
                {
                    _pickupLocation = value;
                    OnPropertyChanged(() => PickupLocation);
                    OnPropertyChanged(() => PickupAddressContactInfoString);
                }
                // Ensure this is always updated even when it fails to set.
                if (value != null)
                    _pickupLocationLookupText = value.ToString();
            }
        }

        private string _pickupLocationLookupText = string.Empty;
        /// <summary>
        /// Text typed into the pickup location lookup. Validate reports an unmatched entry when
        /// this is non-empty and PickupLocation is null.
        /// </summary>
        public string PickupLocationLookupText
        {
            get
            {
                return _pickupLocationLookupText;
            }
            set
            {
                if (_pickupLocationLookupText != value)
                {
                    _pickupLocationLookupText = value;
                    OnPropertyChanged(() => PickupLocationLookupText);
                }
            }
        }

        private Location _deliveryLocation;
        /// <summary>
        /// Works like PickupLocation: a change also refreshes DeliveryAddressContactInfoString, and
        /// a non-null value rewrites the lookup text field without a notification.
        /// </summary>
        public virtual Location DeliveryLocation
        {
            get
            {
                return _deliveryLocation;
            }
            set
            {
                if (_deliveryLocation != value)
                {
                    _deliveryLocation = value;
                    OnPropertyChanged(() => DeliveryLocation);
                    OnPropertyChanged(() => DeliveryAddressContactInfoString);
                }

                // Ensure this is always updated even when it fails to set.
                if (value != null)
                    _deliveryLocationLookupText = value.ToString();
            }
        }

        private string _deliveryLocationLookupText = string.Empty;
        /// <summary>
        /// Validate reports an unmatched delivery entry when this text is non-empty and
        /// DeliveryLocation is null.
        /// </summary>
        public string DeliveryLocationLookupText
        {
            get
            {
                return _deliveryLocationLookupText;
            }
            set
            {
                if (_deliveryLocationLookupText != value)
                {
                    _deliveryLocationLookupText = value;
                    OnPropertyChanged(() => DeliveryLocationLookupText);
                }
            }
        }

        /// <summary>
        /// Gets the pickup address detail string.
        /// </summary>
        /// <value>The pickup address detail string.</value>
        public string PickupAddressContactInfoString
        {
            get
            {
                if (PickupLocation == null)
                {
                    return "";
                }

                // Builds up to three lines: contact, alternate contact and phone number. Each line
                // is added only when its text is not blank and ends with a line break. For
                // example, a location with a contact and a phone but a blank alternate contact
                // gives two lines. When no location is set, the result is an empty string.
                StringBuilder contactPhoneNumberInfoBuilder = new StringBuilder();

                if (!string.IsNullOrWhiteSpace(PickupLocation.Contact.ToString()))
                {
                    string contactString = string.Format(ProjectResources.ContactFormat, PickupLocation.Contact);
                    contactPhoneNumberInfoBuilder.AppendLine(contactString);
                }

                if (!string.IsNullOrWhiteSpace(PickupLocation.AlternateContact.ToString()))
                {
                    string alternateContactString = string.Format(ProjectResources.AlternateContactFormat, PickupLocation.AlternateContact);
                    contactPhoneNumberInfoBuilder.AppendLine(alternateContactString);
                }

                if (!string.IsNullOrWhiteSpace(PickupLocation.CountryFormatPhoneNumber))
                {
                    string phoneNumberString = string.Format(ProjectResources.PhoneNumberFormat, PickupLocation.CountryFormatPhoneNumber);
                    contactPhoneNumberInfoBuilder.AppendLine(phoneNumberString);
                }

                return contactPhoneNumberInfoBuilder.ToString();
            }
        }
        /// <summary>
        /// Gets the delivery address detail string.
        /// </summary>
        /// <value>The delivery address detail string.</value>
        public string DeliveryAddressContactInfoString
        {
            get
            {
                if (DeliveryLocation == null)
                {
                    return "";
                }

                // Uses the same contact, alternate contact and phone layout as the pickup string,
                // taken from DeliveryLocation, with each blank part skipped.
                StringBuilder contactPhoneNumberInfoBuilder = new StringBuilder();

                if (!string.IsNullOrWhiteSpace(DeliveryLocation.Contact.ToString()))
                {
                    string contactString = string.Format(ProjectResources.ContactFormat, DeliveryLocation.Contact);
                    contactPhoneNumberInfoBuilder.AppendLine(contactString);
                }

                if (!string.IsNullOrWhiteSpace(DeliveryLocation.AlternateContact.ToString()))
                {
                    string alternateContactString = string.Format(ProjectResources.AlternateContactFormat, DeliveryLocation.AlternateContact);
                    contactPhoneNumberInfoBuilder.AppendLine(alternateContactString);
                }

                if (!string.IsNullOrWhiteSpace(DeliveryLocation.CountryFormatPhoneNumber))
                {
                    string phoneNumberString = string.Format(ProjectResources.PhoneNumberFormat, DeliveryLocation.CountryFormatPhoneNumber);
                    contactPhoneNumberInfoBuilder.AppendLine(phoneNumberString);
                }

                return contactPhoneNumberInfoBuilder.ToString();
            }
        }

        private TimeSpan _pickupAdditionalServiceTime = TimeSpan.Zero;
        /// <summary>
        /// This is a pickup-specific value, separate from the order-level AdditionalServiceTime.
        /// Populate and PrepareItem copy it to and from the entity's PickupAdditionalServiceTime.
        /// </summary>
        public TimeSpan PickupAdditionalServiceTime
        {
            get { return _pickupAdditionalServiceTime; }
            set
            {
                if (_pickupAdditionalServiceTime != value)
                {
                    _pickupAdditionalServiceTime = value;
                    OnPropertyChanged(() => PickupAdditionalServiceTime);
                }
            }
        }

        private TimeSpan _deliveryAdditionalServiceTime = TimeSpan.Zero;
        /// <summary>
        /// This is the delivery-side counterpart of PickupAdditionalServiceTime and is copied to
        /// and from the entity in the same way.
        /// </summary>
        public TimeSpan DeliveryAdditionalServiceTime
        {
            get
            {
                return _deliveryAdditionalServiceTime;
            }
            set
            {
                if (_deliveryAdditionalServiceTime != value)
                {
                    _deliveryAdditionalServiceTime = value;
                    OnPropertyChanged(() => DeliveryAdditionalServiceTime);
                }
            }
        }

        /// <summary>
        /// Gets the time window lists view model.
        /// </summary>
        /// <value>The time window lists view model.</value>
        public IEntityDetailListViewModel<TimeWindowClientDetail> PickupTimeWindowOverrideDetailsListViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the time window lists view model.
        /// </summary>
        /// <value>The time window lists view model.</value>
        public IEntityDetailListViewModel<TimeWindowClientDetail> DeliveryTimeWindowOverrideDetailsListViewModel
        {
            get;
            private set;
        }

        private string _identifier = string.Empty;
        /// <summary>
        /// Validate checks this text first for format and then against the identifiers of existing
        /// recurring orders. Populate clears it for new and cloned edits.
        /// </summary>
        public virtual string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged(() => Identifier);
                }
            }
        }

        private TimeSpan _additionalServiceTime = TimeSpan.Zero;
        /// <summary>
        /// Order-level service time, copied as is in Populate and PrepareItem. No check is applied
        /// to it here.
        /// </summary>
        public TimeSpan AdditionalServiceTime
        {
            get
            {
                return _additionalServiceTime;
            }
            set
            {
                if (_additionalServiceTime != value)
                {
                    _additionalServiceTime = value;
                    OnPropertyChanged(() => AdditionalServiceTime);
                }
            }
        }

        private StrategicRoutingSession _routingSession;
        /// <summary>
        /// On every set, the lookup text is reset to the session's text, or to an empty string for
        /// null, even when the session is unchanged. When a session is present, the bounds follow
        /// its NumberOfTimeUnits. For example, with 4 units PreviousWeekMax becomes 4 and
        /// AnchorWeeksRangeMax becomes 3. Setting null leaves both bounds at their last values.
        /// </summary>
        public StrategicRoutingSession RoutingSession
        {
            get
            {
                return _routingSession;
            }
            set
            {
                if (RoutingSession != value)
                {
                    _routingSession = value;
                    OnPropertyChanged(() => RoutingSession);
                }

                // Ensure this is always updated even when it fails to set.
                RoutingSessionLookupText = value == null ? string.Empty : value.ToString();

                if (_routingSession != null)
                {
                    PreviousWeekMax = _routingSession.NumberOfTimeUnits;
                    AnchorWeeksRangeMax = (_routingSession.NumberOfTimeUnits - 1); // Always one less than the max week
                }
            }
        }

        private bool _forceBulkServiceTime = false;
        public bool ForceBulkServiceTime
        {
            get
            {
                return _forceBulkServiceTime;
            }
            set
            {
                if (_forceBulkServiceTime != value)
                {
                    _forceBulkServiceTime = value;
                    OnPropertyChanged(() => ForceBulkServiceTime);
                }
            }
        }

        /// <summary>
        /// Order class for order.
        /// </summary>
        private OrderClass _orderClass;
        /// <summary>
        /// As with the locations, the lookup text field is refreshed without a change notification,
        /// and only for a non-null value, so Validate can detect text that matched no order class.
        /// </summary>
        public OrderClass OrderClass
        {
            get
            {
                return _orderClass;
            }
            set
            {
                if (_orderClass != value)
                {
                    _orderClass = value;
                    OnPropertyChanged(() => OrderClass);
                }
                // Ensure this is always updated even when it fails to set.
                if (value != null)
                {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Required Depot
        /// </summary>
        private Depot _requiredOrigin;
        /// <summary>
        /// Validate checks this depot only for unmatched lookup text. A null depot with empty text
        /// passes, because no validator is called for it afterwards.
        /// </summary>
        public Depot RequiredOrigin
        {
            get
            {
                return _requiredOrigin;
            }
            set
            {
                if (_requiredOrigin != value)
                {
                    _requiredOrigin = value;
                    OnPropertyChanged(() => RequiredOrigin);
                }
                // Ensure this is always updated even when it fails to set.
                if (value != null)
                {
                    _requiredOriginLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the route entity keys.
        /// </summary>
        /// <value>
        /// The route entity keys.
        /// </value>
        private IEnumerable<long> _routeEntityKeys;
        /// <summary>
        /// This setter raises no change notification for the keys themselves. Instead it sets
        /// CanEditIdentifier, which becomes true only when the sequence is empty. Populate assigns
        /// it straight from the order's RouteEntityKeys.
        /// </summary>
        public IEnumerable<long> RouteEntityKeys
        {
            get
            {
                return _routeEntityKeys;
            }
            set
            {
                _routeEntityKeys = value;
                CanEditIdentifier = !_routeEntityKeys.Any();
            }
        }

        private char? _selector;
        /// <summary>
        /// Copied straight between the order and the form in Populate and PrepareItem. No rule is
        /// applied to it here.
        /// </summary>
        public char? Selector
        {
            get { return _selector; }
            set
            {
                if (_selector != value)
                {
                    _selector = value;
                    OnPropertyChanged(() => Selector);
                }
            }
        }

        private char? _uploadSelector;
        public char? UploadSelector
        {
            get { return _uploadSelector; }
            set
            {
                if (_uploadSelector != value)
                {
                    _uploadSelector = value;
                    OnPropertyChanged(() => UploadSelector);
                }
            }
        }


        /// <summary>
        /// PrepareItem has this child fill one Quantities object. It then assigns that same object
        /// as both the increase quantities and the delivery quantities.
        /// </summary>
        public QuantitiesViewModel DeliveryQuantities { get; private set; }

        /// <summary>
        /// Service Pattern Set
        /// </summary>
        private ServicePatternSet _servicePatternSet;
        /// <summary>
        /// When its PatternType is TimePeriod, Validate rejects the order if anchor days or anchor
        /// weeks are enabled. The lookup text field is refreshed without a notification, and only
        /// for a non-null value.
        /// </summary>
        public virtual ServicePatternSet ServicePatternSet
        {
            get
            {
                return _servicePatternSet;
            }
            set
            {
                if (_servicePatternSet != value)
                {
                    _servicePatternSet = value;
                    OnPropertyChanged(() => ServicePatternSet);
                }
                // Ensure this is always updated even when it fails to set.
                if (value != null)
                {
                    _servicePatternSetLookupText = value.ToString();
                }
            }
        }


        /// <summary>
        /// Number of days to shift
        /// </summary>
        private int _numberOfDaysToShift = 0;
        /// <summary>
        /// Copied as is in Populate and PrepareItem. Any int value is accepted here, including a
        /// negative one.
        /// </summary>
        public int NumberOfDaysToShift
        {
            get
            {
                return _numberOfDaysToShift;
            }
            set
            {
                if (_numberOfDaysToShift != value)
                {
                    _numberOfDaysToShift = value;
                    OnPropertyChanged(() => NumberOfDaysToShift);
                }
            }
        }


        /// <summary>
        /// Availability of the previous visits
        /// </summary>
        private bool _isConsideredForAssignDays = false;
        public bool IsConsideredForAssignDays
        {
            get
            {
                return _isConsideredForAssignDays;
            }
            set
            {
                if (_isConsideredForAssignDays != value)
                {
                    _isConsideredForAssignDays = value;
                    OnPropertyChanged(() => IsConsideredForAssignDays);
                }
            }
        }


        /// <summary>
        /// Anchor days value
        /// </summary>
        private bool _shouldUseAnchorDays = false;
        public bool ShouldUseAnchorDays
        {
            get
            {
                return _shouldUseAnchorDays;
            }
            set
            {
                if (_shouldUseAnchorDays != value)
                {
                    _shouldUseAnchorDays = value;
                    OnPropertyChanged(() => ShouldUseAnchorDays);
                }
            }
        }


        /// <summary>
        /// Anchor Days Range value
        /// </summary>
        private int _anchorDaysRange = 0;
        /// <summary>
        /// No bound is applied in this setter. The value is copied as is to and from the entity.
        /// </summary>
        public int AnchorDaysRange
        {
            get
            {
                return _anchorDaysRange;
            }
            set
            {
                if (_anchorDaysRange != value)
                {
                    _anchorDaysRange = value;
                    OnPropertyChanged(() => AnchorDaysRange);
                }
            }
        }


        /// <summary>
        /// Anchor weeks value
        /// </summary>
        private bool _shouldUseAnchorWeeks = false;
        public bool ShouldUseAnchorWeeks
        {
            get
            {
                return _shouldUseAnchorWeeks;
            }
            set
            {
                if (_shouldUseAnchorWeeks != value)
                {
                    _shouldUseAnchorWeeks = value;
                    OnPropertyChanged(() => ShouldUseAnchorWeeks);
                }
            }
        }


        /// <summary>
        /// Anchor weeks range value
        /// </summary>
        private int _anchorWeeksRange = 0;
        /// <summary>
        /// This setter does not check the value against AnchorWeeksRangeMax. That bound is only
        /// published alongside it, set from the routing session.
        /// </summary>
        public int AnchorWeeksRange
        {
            get
            {
                return _anchorWeeksRange;
            }
            set
            {
                if (_anchorWeeksRange != value)
                {
                    _anchorWeeksRange = value;
                    OnPropertyChanged(() => AnchorWeeksRange);
                }
            }
        }


        /// <summary>
        /// Wrap anchor days value
        /// </summary>
        private bool _anchorDaysWrap = false;
        public bool AnchorDaysWrap
        {
            get
            {
                return _anchorDaysWrap;
            }
            set
            {
                if (_anchorDaysWrap != value)
                {
                    _anchorDaysWrap = value;
                    OnPropertyChanged(() => AnchorDaysWrap);
                }
            }
        }

        /// <summary>
        /// Wrap anchor weeks value
        /// </summary>
        private bool _anchorWeeksWrap = false;
        public bool AnchorWeeksWrap
        {
            get
            {
                return _anchorWeeksWrap;
            }
            set
            {
                if (_anchorWeeksWrap != value)
                {
                    _anchorWeeksWrap = value;
                    OnPropertyChanged(() => AnchorWeeksWrap);
                }
            }
        }

        /// <summary>
        /// Previous Week value
        /// </summary>
        private int _previousWeek = 0;
        /// <summary>
        /// This setter does not limit the value. PreviousWeekMax carries the bound taken from the
        /// session's NumberOfTimeUnits.
        /// </summary>
        public int PreviousWeek
        {
            get
            {
                return _previousWeek;
            }
            set
            {
                if (_previousWeek != value)
                {
                    _previousWeek = value;
                    OnPropertyChanged(() => PreviousWeek);
                }
            }
        }
     
        /// <summary>
        /// Gets the Previous Days valueview model.
        /// </summary>
        /// <value>The Previous Days value view model.</value>
        public IDaysOfTheWeekViewModel PreviousDaysViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Previous TerritoryId value
        /// </summary>
        private string _previousTerritoryId = null;
        /// <summary>
        /// Maps one-to-one to the entity's PreviousTerritoryIds string in both Populate and
        /// PrepareItem.
        /// </summary>
        public string PreviousTerritoryId
        {
            get
            {
                return _previousTerritoryId;
            }
            set
            {
                if (_previousTerritoryId != value)
                {
                    _previousTerritoryId = value;
                    OnPropertyChanged(() => PreviousTerritoryId);
                }
            }
        }

        /// <summary>
        /// Previous Origin value
        /// </summary>
        private string _previousOriginId = null;
        public string PreviousOriginId
        {
            get
            {
                return _previousOriginId;
            }
            set
            {
                if (_previousOriginId != value)
                {
                    _previousOriginId = value;
                    OnPropertyChanged(() => PreviousOriginId);
                }
            }
        }

        private string _orderClassLookupText = string.Empty;
        /// <summary>
        /// Validate reads this text only when OrderClass is null, to report an order class entry
        /// that matched nothing.
        /// </summary>
        public string OrderClassLookupText
        {
            get
            {
                return _orderClassLookupText;
            }
            set
            {
                if (_orderClassLookupText != value)
                {
                    _orderClassLookupText = value;
                    OnPropertyChanged(() => OrderClassLookupText);
                }
            }
        }

        private string _requiredOriginLookupText = string.Empty;
        public string RequiredOriginLookupText
        {
            get
            {
                return _requiredOriginLookupText;
            }
            set
            {
                if (_requiredOriginLookupText != value)
                {
                    _requiredOriginLookupText = value;
                    OnPropertyChanged(() => RequiredOriginLookupText);
                }
            }
        }

        private string _routingSessionLookupText = string.Empty;
        /// <summary>
        /// The RoutingSession setter rewrites this on every assignment. That includes an assignment
        /// of the same session, so any text typed here is replaced.
        /// </summary>
        public string RoutingSessionLookupText
        {
            get
            {
                return _routingSessionLookupText;
            }
            set
            {
                if (_routingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    OnPropertyChanged(() => RoutingSessionLookupText);
                }
            }
        }

        private string _servicePatternSetLookupText = string.Empty;
        /// <summary>
        /// The ServicePatternSet setter refreshes this for non-null values. Validate does not read
        /// it.
        /// </summary>
        public string ServicePatternSetLookupText
        {
            get
            {
                return _servicePatternSetLookupText;
            }
            set
            {
                if (_servicePatternSetLookupText != value)
                {
                    _servicePatternSetLookupText = value;
                    OnPropertyChanged(() => ServicePatternSetLookupText);
                }
            }
        }

        private int _previousWeekMax = 0;
        /// <summary>
        /// The max previous week this order can be assigned to based on the RoutingSessions NumberOfTimeUnits.
        /// </summary>
        public int PreviousWeekMax
        {
            get
            {
                return _previousWeekMax;
            }
            set
            {
                if (_previousWeekMax != value)
                {
                    _previousWeekMax = value;
                    OnPropertyChanged(() => PreviousWeekMax);
                }
            }
        }

        private int _anchorWeeksRangeMax = 0;
        /// <summary>
        /// The max anchoring range this order's anchor week can wrap to in the current Routing Session.
        /// </summary>
        public int AnchorWeeksRangeMax
        {
            get
            {
                return _anchorWeeksRangeMax;
            }
            set
            {
                if (_anchorWeeksRangeMax != value)
                {
                    _anchorWeeksRangeMax = value;
                    OnPropertyChanged(() => AnchorWeeksRangeMax);
                }
            }
        }

        private bool _canEditRoutingSession;
        /// <summary>
        /// Whether or not the associated routing session can be edited from this form.
        /// </summary>
        public bool CanEditRoutingSession
        {
            get
            {
                return _canEditRoutingSession;
            }
            set
            {
                if (_canEditRoutingSession != value)
                {
                    _canEditRoutingSession = value;
                    OnPropertyChanged(() => CanEditRoutingSession);
                }
            }
        }


        /// <summary>
        /// Gets or sets the previous delivery weeks
        /// </summary>
        /// <value>
        /// Previous delivery weeks
        /// </value>
        private ObservableCollection<CheckedWeekViewModel> _previousDeliveryWeeks;
        /// <summary>
        /// PopulatePreviousDeliveryWeeks rebuilds this collection and PreviousDeliveryWeeksToString
        /// reads it. This setter raises no notification, and PopulatePreviousDeliveryWeeks raises
        /// one after filling the collection.
        /// </summary>
        public ObservableCollection<CheckedWeekViewModel> PreviousDeliveryWeeks
        {
            get { return _previousDeliveryWeeks; }
            set { _previousDeliveryWeeks = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [allow modify service time].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [allow modify service time]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowModifyServiceTime
        {
            // The user's permission is read on every access; the result is not cached.
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime); }
        }

        /// <summary>
        /// Gets a value indicating whether [allow modify service window].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [allow modify service window]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowModifyServiceWindow
        {
            get { return UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow); }
        }

        private bool _isNewOrder;
        /// <summary>
        /// True for both New and Cloned edits, and passed to the duplicate identifier check in
        /// Validate. Unlike most properties here, the notification is raised with false as its
        /// second argument.
        /// </summary>
        public bool IsNewOrder
        {
            get
            {
                return _isNewOrder;
            }
            set
            {
                if (_isNewOrder != value)
                {
                    _isNewOrder = value;
                    OnPropertyChanged(() => IsNewOrder, false);
                }
            }
        }

        /// <summary>
        /// The tab index that should be selected.
        /// </summary>
        private int _tabIndex;
        /// <summary>
        /// Populate resets this to 0 for new and cloned orders. An existing order keeps whatever
        /// tab was last set.
        /// </summary>
        public int TabIndex
        {
            get
            {
                return _tabIndex;
            }
            set
            {
                if (_tabIndex != value)
                {
                    _tabIndex = value;
                    OnPropertyChanged(() => TabIndex, false);
                }
            }
        }

        /// <summary>
        /// Gets the identifier validation rule for this entity.
        /// </summary>
        /// <value>The identifier validation rule.</value>
        public override IdentifierValidationRule IdentifierValidator
        {
            get { return OrderBase.IdentifierValidator; }
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first failure, so only one message
        /// is shown at a time. The order is: identifier format, duplicate identifier, order state,
        /// pickup location, delivery location, routing session type, order class, required origin,
        /// anchoring against a time-period pattern, and finally the base checks.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = OrderBase.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Every identifier the territory data store returns for recurring orders is compared
            // with Identifier, and IsNewOrder is passed along to the duplicate check. The list is
            // fetched again on every call to Validate.
            var entities = _territoryDataStore.GetRecurringOrders().Select(t => t.Identifier).ToList();
            validationResult = OrderBase.IdentifierValidator.ValidateDuplicates(Identifier, entities, IsNewOrder);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // State checks come before any field check. A dispatched, cancelled or serviced order
            // therefore fails whatever its edits are.
            if (_orderState == OrderState.Dispatched)
            {
                return new ValidationResult(false, CoreResources.DispatchedRoutedOrderValidationCaption);
            }

            if (_orderState == OrderState.Cancelled || _orderState == OrderState.CancelledDeleted)
            {
                return new ValidationResult(false, CoreResources.CancelledOrderValidationCaption);
            }

            if (_orderState == OrderState.Serviced)
            {
                return new ValidationResult(false, CoreResources.ServicedOrderValidationCaption);
            }

            // A null location with non-empty lookup text means the typed text matched nothing.
            // This case gets its own message before the general pickup location validator runs.
            if (PickupLocation == null && !string.IsNullOrEmpty(PickupLocationLookupText))
            {
                var pickupLocationInvalidCaption = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.PickupLocationTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, pickupLocationInvalidCaption));
            }
            validationResult = TransferOrder.PickupLocationValidator.Validate(PickupLocation, CultureInfo.CurrentUICulture);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Works like the pickup check: delivery text that resolved to no location is reported
            // before the general delivery location validator runs.
            if (DeliveryLocation == null && !string.IsNullOrEmpty(DeliveryLocationLookupText))
            {
                var deliveryLocationInvalidCaption = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.DeliveryLocationTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, deliveryLocationInvalidCaption));
            }
            validationResult = TransferOrder.DeliveryLocationValidator.Validate(DeliveryLocation, CultureInfo.CurrentUICulture);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Check that the RoutingSession is of the correct type
            validationResult = RecurringOrder.SessionValidator.Validate(RoutingSession, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // An order class entry that matched nothing gets its own message. Otherwise the order
            // class validator judges the resolved value, including null.
            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
            {
                var orderClassInvalidCaption = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.OrderClassTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, orderClassInvalidCaption));
            }
            validationResult = OrderBase.OrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // This depot gets only the unmatched-text check and no validator call after it, so a
            // null depot with empty text passes.
            if (RequiredOrigin == null && !string.IsNullOrEmpty(RequiredOriginLookupText))
            {
                var requiredOriginInvalidCaption = string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.RequiredOriginTitle);
                return new ValidationResult(false, string.Format(CoreResources.OrderGeneralEditViewInvalidPropertyTitleFormat, requiredOriginInvalidCaption));
            }

            // For example, a TimePeriod pattern set with ShouldUseAnchorWeeks true fails here. A
            // null pattern set skips this check entirely.
            if (ServicePatternSet != null && ServicePatternSet.PatternType == ServicePatternType.TimePeriod)
            {
                if (ShouldUseAnchorDays || ShouldUseAnchorWeeks)
                {
                    return new ValidationResult(false, CoreResources.AnchoringNotSupportedForTimePeriodServicePatternsTitle);
                }
            }

            return base.Validate();
        }

        /// <summary>
        /// Copies an order into this view model, with the state argument choosing the path.
        /// Existing keeps the identifier, the order's session and the original overrides. New
        /// clears the identifier and takes its session from the planning session context. Cloned
        /// clears the identifier and both locations but keeps the order's session.
        /// </summary>
        public override void Populate(TransferRecurringOrder itemToPopulate,
            EntityEditState state,
            Collection<TransferRecurringOrder> existingEntities = null)
        {
            // The wait service is held for the whole load and disposed at the end of the using
            // block, even if a step throws.
            using (new ApplicationWaitService())
            {
                var order = itemToPopulate;
                // The base populate runs first. Later steps read EditState rather than the state
                // argument.
                base.Populate(order, state, existingEntities);

                if (state == EntityEditState.Existing)
                {
                    // A null identifier on an existing order is shown as an empty string, so the
                    // Identifier property never holds null after loading.
                    Identifier = order.Identifier ?? string.Empty;
                }
                else
                {
                    Identifier = string.Empty;
                    TabIndex = 0;
                }

                // Both New and Cloned count as new orders for the duplicate identifier check.
                IsNewOrder = (state != EntityEditState.Existing);

                AdditionalServiceTime = order.AdditionalServiceTime;
                _orderState = order.State;

                if (state == EntityEditState.New)
                {
                    var sessionContext = PlanningSessionContext.Current;

                    // A new order takes the planning context's session only when that session has
                    // no client entity key. Otherwise the new order starts without a session.
                    if (sessionContext != null && sessionContext.Session != null && !sessionContext.Session.HasClientEntityKey())
                    {
                        RoutingSession = sessionContext.Session;
                    }
                    else
                    {
                        RoutingSession = null;
                    }
                }
                else
                {
                    // Existing and cloned orders both take the session stored on the order. The
                    // assignment also sets the week bounds from that session.
                    RoutingSession = order.Session;
                }

                ForceBulkServiceTime = order.ForceBulkServiceTime;
                OrderClass = order.OrderClass;
                // Assigning the route keys also sets CanEditIdentifier, as the setter shows.
                RouteEntityKeys = order.RouteEntityKeys;
                RequiredOrigin = order.RequiredRouteOrigin;

                Selector = order.Selector;
                UploadSelector = order.UploadSelector;

                // An order with no delivery quantities loads an empty Quantities, so the child
                // always gets an object.
                DeliveryQuantities.Populate(order.DeliveryQuantities ?? new Quantities());

                // Setting a location to null does not touch its lookup text, so the texts are
                // cleared explicitly. Without that, a clone would keep the old text and fail
                // Validate as an unmatched entry.
                if (state == EntityEditState.Cloned)
                {
                    PickupLocation = null;
                    DeliveryLocation = null;
                    PickupLocationLookupText = string.Empty;
                    DeliveryLocationLookupText = string.Empty;
                }
                else
                {
                    // Assigning a location also refreshes its lookup text field and its contact
                    // info string.
                    PickupLocation = itemToPopulate.PickupLocation;
                    DeliveryLocation = itemToPopulate.DeliveryLocation;
                }

                PickupAdditionalServiceTime = itemToPopulate.PickupAdditionalServiceTime;
                DeliveryAdditionalServiceTime = itemToPopulate.DeliveryAdditionalServiceTime;

                // Each list is loaded with the order's own overrides. PrepareItem writes them back
                // only when a list has unsaved changes or the edit is a clone.
                PickupTimeWindowOverrideDetailsListViewModel.Populate(order.PickupTimeWindowClientDetailOverrides, EditState);
                DeliveryTimeWindowOverrideDetailsListViewModel.Populate(order.DeliveryTimeWindowClientDetailOverrides, EditState);

                // The originals are kept only for an existing order. For new or cloned edits these
                // fields keep their prior values, which are null on a fresh instance.
                if (EditState == EntityEditState.Existing)
                {
                    _originalPickupOpenCloseTimesOverrides = order.PickupOpenCloseOverrides;
                    _originalPickupServiceWindowsOverrides = order.PickupServiceWindowOverrides;
                    _originalDeliveryOpenCloseTimesOverrides = order.DeliveryOpenCloseOverrides;
                    _originalDeliveryServiceWindowsOverrides = order.DeliveryServiceWindowOverrides;
                }
                
                //Bind the Service Pattern Set
                ServicePatternSet = order.ServicePatternSet;

                // The scheduling and anchoring values that follow are copied straight from the
                // order with no adjustment. Their limits are applied only by the bounds and the
                // Validate rules.
                NumberOfDaysToShift = order.NumberOfDaysToShift;
                //Availability of the previous visits
                IsConsideredForAssignDays = order.IsConsideredForAssignDays;
                
                // Update ShouldUseAnchorDays
                ShouldUseAnchorDays = order.ShouldUseAnchorDays;

                // Update AnchorDaysRange
                AnchorDaysRange = order.AnchorDaysRange;

                //Update ShouldUseAnchorWeeks
                ShouldUseAnchorWeeks = order.ShouldUseAnchorWeeks;

                //Update AnchorWeeksRange
                AnchorWeeksRange = order.AnchorWeeksRange;

                //Update AnchorDaysWrap
                AnchorDaysWrap = itemToPopulate.AnchorDaysWrap;

                //Update AnchorWeeksWrap
                AnchorWeeksWrap = itemToPopulate.AnchorWeeksWrap;

                //Update PreviousDays
                PreviousDaysViewModel.DaysOfWeek = itemToPopulate.PreviousDays;

                //Update PreviousWeek
                PreviousWeek = itemToPopulate.PreviousWeek;

                //Update PreviousTerritoryId
                PreviousTerritoryId = itemToPopulate.PreviousTerritoryIds;

                //Update PreviousOriginId
                PreviousOriginId = itemToPopulate.PreviousOriginId;

                //Update PreviousDeliveryWeeks
                var cycleWeeks = ((PlanningSessionContext.Current != null)
                                  && (PlanningSessionContext.Current.Session != null)
                                  && (PlanningSessionContext.Current.Session.CycleWeeks.HasValue))
                                     ? PlanningSessionContext.Current.Session.CycleWeeks.Value
                                     : 1;
                // The cycle length comes from the current planning session's CycleWeeks, or is 1
                // when there is no context, session or value. The order turns its previous
                // delivery weeks into one flag per cycle week. For example, 3 cycle weeks could
                // give [true, false, true].
                var weeksArray = itemToPopulate.PreviousDeliveryWeeksToBoolArray(cycleWeeks);
                PopulatePreviousDeliveryWeeks(weeksArray);

                // Values that have no control on this form are kept here for PrepareItem to write
                // back.
                _coordinate = itemToPopulate.Coordinate;
                _pickupCoordinateOverride = itemToPopulate.PickupCoordinateOverride;
                _deliveryCoordinateOverride = itemToPopulate.DeliveryCoordinateOverride;
                _hasPickupCoordinateOverride = itemToPopulate.HasPickupCoordinateOverride;
                _hasDeliveryCoordinateOverride = itemToPopulate.HasDeliveryCoordinateOverride;
                _cycleNumberOfTimeUnits = itemToPopulate.CycleNumberOfTimeUnits;
                _territoryEntityKeys = itemToPopulate.TerritoryEntityKeys;
                _currentServicePatternEntityKey = itemToPopulate.CurrentServicePatternEntityKey;

                // This only ever lowers CanEditRoutingSession; this method never sets it to true.
                // An earlier true value survives only when the order is pending.
                if (itemToPopulate.State != OrderState.Pending)
                {
                    CanEditRoutingSession = false;
                }

                // Cleared last, after every property setter above has run, so loading an order
                // does not count as an unsaved edit.
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Prepares the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public override void PrepareItem(ref TransferRecurringOrder item)
        {
            // Copies the edited values onto the item passed by reference, after base.PrepareItem.
            // Some values are fixed rather than taken from the form. Line items are emptied with a
            // count of 0, ShouldConsiderPreviousVisit is false, and pickup quantities are a new
            // empty set.
            base.PrepareItem(ref item);
            item.Identifier = Identifier;
            item.AdditionalServiceTime = AdditionalServiceTime;
            item.Session = RoutingSession;
            item.ForceBulkServiceTime = ForceBulkServiceTime;
            item.OrderClass = OrderClass;
            item.RequiredRouteOrigin = RequiredOrigin;
            item.Selector = Selector;
            item.UploadSelector = UploadSelector;
            item.LineItems = new LineItem[] { };
            item.NumberOfLineItems = 0;

            // Overrides are rebuilt only when the list was edited or the order is a clone.
            // Otherwise the item keeps whatever overrides it already carries. The originals
            // captured in Populate are passed along with the list items.
            if (PickupTimeWindowOverrideDetailsListViewModel.HasUnsavedChanges ||
                EditState == EntityEditState.Cloned)
            {
                item.SetPickupTimeWindowClientDetailOverrides(PickupTimeWindowOverrideDetailsListViewModel.Items.ToList().ToArray(),
                    _originalPickupOpenCloseTimesOverrides,_originalPickupServiceWindowsOverrides);
            }

            if (DeliveryTimeWindowOverrideDetailsListViewModel.HasUnsavedChanges ||
                EditState == EntityEditState.Cloned)
            {
                item.SetDeliveryTimeWindowClientDetailOverrides(DeliveryTimeWindowOverrideDetailsListViewModel.Items.ToList().ToArray(),
                    _originalDeliveryOpenCloseTimesOverrides, _originalDeliveryServiceWindowsOverrides);
            }

            Quantities pickupQuantities = new Quantities();
            Quantities deliveryQuantities = new Quantities();

            // The child fills deliveryQuantities. That one object is then assigned to both
            // IncreaseQuantities and DeliveryQuantities, so both refer to the same instance.
            DeliveryQuantities.PrepareItem(ref deliveryQuantities);

            item.IncreaseQuantities = deliveryQuantities;

            item.DeliveryQuantities = deliveryQuantities;
            item.PickupQuantities = pickupQuantities;

            // The locations are written as they stand, so a clone saved without new locations gets
            // null for both.
            item.PickupLocation = PickupLocation;
            item.DeliveryLocation = DeliveryLocation;

            item.PickupAdditionalServiceTime = PickupAdditionalServiceTime;
            item.DeliveryAdditionalServiceTime = DeliveryAdditionalServiceTime;
           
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
            // The checked weeks become a comma-separated list, for example "1,3".
            item.PreviousDeliveryWeeks = PreviousDeliveryWeeksToString();
            item.PreviousTerritoryIds = PreviousTerritoryId;
            item.PreviousOriginId = PreviousOriginId;
            item.ShouldConsiderPreviousVisit = false;
            // A zero or negative cycle length is written as 1. For example, 0 becomes 1 and 4
            // stays 4.
            item.CycleNumberOfTimeUnits = (_cycleNumberOfTimeUnits > 0) ? _cycleNumberOfTimeUnits : 1;

            // A clone is saved as pending and without territory keys or a current service pattern
            // key. Other edits copy the keys captured in Populate, with the territory keys turned
            // into an array or left null.
            if (EditState == EntityEditState.Cloned)
            {
                item.State = OrderState.Pending;
                item.TerritoryEntityKeys = null;
                item.CurrentServicePatternEntityKey = null;
            }
            else
            {
                item.TerritoryEntityKeys = _territoryEntityKeys == null ? null : _territoryEntityKeys.ToArray();
                item.CurrentServicePatternEntityKey = _currentServicePatternEntityKey;
            }

            // The coordinates and their override flags go back exactly as Populate read them,
            // because no control on this form edits them.
            item.Coordinate = _coordinate;
            item.PickupCoordinateOverride = _pickupCoordinateOverride;
            item.DeliveryCoordinateOverride = _deliveryCoordinateOverride;
            item.HasPickupCoordinateOverride = _hasPickupCoordinateOverride;
            item.HasDeliveryCoordinateOverride = _hasDeliveryCoordinateOverride;

            // Marks the form clean once the item carries all the values.
            HasUnsavedChanges = false;
        }

        #region Private Methods

        /// <summary>
        /// Replaces the collection with one item per flag, numbered from 1. It subscribes to each
        /// item's PropertyChanged, so any change on a week re-raises a change for the whole
        /// collection. For example, [true, false, true] gives weeks 1, 2 and 3, with 1 and 3
        /// checked.
        /// </summary>
        private void PopulatePreviousDeliveryWeeks(bool[] weekBools)
        {
            this.PreviousDeliveryWeeks = new ObservableCollection<CheckedWeekViewModel>();
            //Load all of the days
            for (int i = 0; i < weekBools.Length; i++)
            {
                this.PreviousDeliveryWeeks.Add(new CheckedWeekViewModel(i + 1, weekBools[i]));
                this.PreviousDeliveryWeeks[i].PropertyChanged += new PropertyChangedEventHandler(PreviousDeliveryWeeks_CheckValueChanged);
            }

            this.OnPropertyChanged(() => this.PreviousDeliveryWeeks);
        }

        /// <summary>
        /// Re-raises PreviousDeliveryWeeks whenever any property on any week item changes,
        /// whichever property it is.
        /// </summary>
        private void PreviousDeliveryWeeks_CheckValueChanged(object sender, System.EventArgs e)
        {
            this.OnPropertyChanged(() => this.PreviousDeliveryWeeks);
        }

        /// <summary>
        /// Joins the week numbers of the checked items, in collection order, with commas and no
        /// spaces. With weeks 1 and 3 checked out of 4, the result is "1,3". With none checked, it
        /// is an empty string.
        /// </summary>
        public string PreviousDeliveryWeeksToString()
        {
            var weeksList = new List<string>();
            var checkedItems = this.PreviousDeliveryWeeks
                .Where(w => w.IsChecked).ToList();

            foreach (var item in checkedItems)
            {
                weeksList.Add(item.WeekNumber.ToString());
            }

            return string.Join(",", weeksList);

        }

        #endregion


    }
}
