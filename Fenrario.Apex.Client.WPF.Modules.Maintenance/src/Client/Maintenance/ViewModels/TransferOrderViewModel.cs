/*
 * Edits a transfer order, which has both a pickup and a delivery location, by copying the entity
 * into bindable properties and child view models and copying them back when saving. Populate fills
 * the properties, the line item list, the time-window override grids, the hazmat selection and the
 * quantity groups. It also records state that later calls rely on: the order state, the original
 * overrides and the coordinates. Validate checks the edited values in a fixed order and returns
 * the first failure, then hands over to the base class. PrepareItem writes everything back into
 * the entity, so Populate must run before Validate or PrepareItem.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using CoreProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels {
    /// <summary>
    /// ViewModel of the UI model for editing a transfer order
    /// </summary>
    public class TransferOrderViewModel : RegionBasedEntityViewModel<TransferOrder> {
        #region Private fields

        /// <summary>
        /// Used only in Populate, to resolve the current UserSession that supplies the default
        /// ManagedBy user.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the injected services and children and creates the hazmat and quantity child view
        /// models, registering each child with AddChild. Line items get their save permission from
        /// the Order save right alone, while the two time-window override grids also need
        /// CanModifyServiceWindow.
        /// </summary>
        public TransferOrderViewModel(IUnityContainer container, ITitleViewModel titleInfo, SingleRegionContext regionContext, LineItemListViewModel lineItemListControlViewModel,
                                      IEntityDataService<Order> orderDataService, IEntityDetailListViewModel<TimeWindowClientDetail> pickupTimeWindowOverridesDetailListViewModel,
                                      IEntityDetailListViewModel<TimeWindowClientDetail> deliveryTimeWindowOverridesDetailListViewModel) {
            titleInfo.Title = ProjectResources.OrdersTitle;

            _container = container;

            _regionContext = regionContext;

            _orderDataService = orderDataService;

            // Computed once here, so a later change in whatever GetSupportsHazmat reads has no
            // effect until a new view model is built; the property stays settable.
            SupportsHazmat = this.GetSupportsHazmat();

            LineItemListViewModel = lineItemListControlViewModel;
            // Save permission is checked for the Order type, not TransferOrder, and is fixed when
            // the view model is built.
            LineItemListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order));
            // Add the line item children in the constructor
            AddChild(LineItemListViewModel);

            PickupTimeWindowOverrideDetailsListViewModel = pickupTimeWindowOverridesDetailListViewModel;
            // Both the Order save right and CanModifyServiceWindow are needed; a user who can save
            // orders but lacks that permission gets false here for both override grids.
            PickupTimeWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order)) && AllowModifyServiceWindow;
            DeliveryTimeWindowOverrideDetailsListViewModel = deliveryTimeWindowOverridesDetailListViewModel;
            DeliveryTimeWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order)) && AllowModifyServiceWindow;
            // These are the same instances just stored in the two override properties.
            AddChild(pickupTimeWindowOverridesDetailListViewModel);
            AddChild(deliveryTimeWindowOverridesDetailListViewModel);

            HazmatClassificationsViewModel = new HazmatClassificationsViewModel();
            AddChild(HazmatClassificationsViewModel);

            // Initialize the view model quantities
            Quantities = new QuantitiesViewModel();
            AddChild(Quantities);

            // Initialize planned quantities
            PlannedQuantities = new QuantitiesViewModel();
            // The overall planned quantities plus three delivery and three pickup category groups,
            // each filled by Populate from the matching entity property.
            AddChild(PlannedQuantities);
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

            // Initialize unit increase
            IncreaseQuantities = new QuantitiesViewModel();
            AddChild(IncreaseQuantities);

            // Keeps the order's Quantities in step with line items as they are added, removed or
            // replaced in the list.
            LineItemListViewModel.ItemsSource.CollectionChanged += LineItems_CollectionChanged;

            // Clears the inherited custom-properties view model, so none is attached to this
            // editor.
            EntityCustomPropertiesViewModel = null;
        }

        #endregion

        #region View entity properties

        /// <summary>
        /// Gets or sets the business identifier for the order
        /// </summary>
        public string Identifier {
            get {
                return _identifier;
            }
            set {
                // Raises the notification only on a real change; the plain properties below follow
                // the same guard pattern.
                if (_identifier != value) {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pickup additional service time.
        /// </summary>
        /// <value>The pickup additional service time.</value>
        public TimeSpan PickupAdditionalServiceTime {
            get {
                return _pickupAdditionalServiceTime;
            }
            set {
                if (_pickupAdditionalServiceTime != value) {
                    _pickupAdditionalServiceTime = value;
                    OnPropertyChanged("PickupAdditionalServiceTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the delivery additional service time.
        /// </summary>
        /// <value>The delivery additional service time.</value>
        public TimeSpan DeliveryAdditionalServiceTime {
            get {
                return _deliveryAdditionalServiceTime;
            }
            set {
                if (_deliveryAdditionalServiceTime != value) {
                    _deliveryAdditionalServiceTime = value;
                    OnPropertyChanged("DeliveryAdditionalServiceTime");
                }
            }
        }

        /// <summary>
        /// Selected routing session, kept in step with RoutingSessionLookupText on every
        /// assignment.
        /// </summary>
        public DailyRoutingSession RoutingSession {
            get {
                return _routingSession;
            }
            set {
                // Compares through the getter, which returns the same field.
                if (RoutingSession != value) {
                    if (value != null) {
                        // A non-null session is accepted only when its kind matches the current
                        // context session, rolling with rolling and daily with daily; with a
                        // rolling context session, assigning a daily session is ignored and the
                        // previous value stays.
                        if ((ShowRollingSessionLookupControl && value.IsRollingSession) || (ShowDailySessionLookupControl && !value.IsRollingSession)) {
                            _routingSession = value;
                            OnPropertyChanged("RoutingSession");
                        }
                    }
                    else {
                        // Null is always accepted and clears the selection.
                        _routingSession = value;
                        OnPropertyChanged("RoutingSession");
                    }
                }
                // Runs on every set, including ignored or unchanged ones, so
                // RoutingSessionLookupText always reverts to the held session's text, or to empty
                // when none is held.
                RoutingSessionLookupText = _routingSession == null ? string.Empty : _routingSession.ToString();
            }
        }

        /// <summary>
        /// Free text paired with RoutingSession; unlike the other lookup texts, Validate does not
        /// check it.
        /// </summary>
        public string RoutingSessionLookupText {
            get {
                return _routingSessionLookupText;
            }
            set {
                if (_routingSessionLookupText != value) {
                    _routingSessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        /// <summary>
        /// Nullable; Validate compares it with EndDate only when EndDate is set.
        /// </summary>
        public DateTime? BeginDate {
            get {
                return _beginDate;
            }
            set {
                if (_beginDate != value) {
                    _beginDate = value;
                    OnPropertyChanged("BeginDate");
                }
            }
        }

        public DateTime? EndDate {
            get {
                return _endDate;
            }
            set {
                if(_endDate != value) {
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        public bool ForceBulkServiceTime {
            get {
                return _forceBulkServiceTime;
            }
            set {
                if (_forceBulkServiceTime != value) {
                    _forceBulkServiceTime = value;
                    OnPropertyChanged("ForceBulkServiceTime");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether to use the daily routing session look control.
        /// </summary>
        /// <value><c>true</c> if [show daily session lookup control]; otherwise, <c>false</c>.</value>
        public bool ShowDailySessionLookupControl {
            // Read from the global routing session context on every call, with no change
            // notification; it needs a current context with a session and is always the opposite
            // of ShowRollingSessionLookupControl.
            get {
                return !RoutingSessionContext.Current.Session.IsRollingSession;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show rolling session lookup control].
        /// </summary>
        /// <value><c>true</c> if [show rolling session lookup control]; otherwise, <c>false</c>.</value>
        public bool ShowRollingSessionLookupControl {
            get {
                return RoutingSessionContext.Current.Session.IsRollingSession;
            }
        }

        /// <summary>
        /// The entity holds a nullable urgency; Populate maps null to 0 and PrepareItem writes the
        /// int back, so a null urgency is saved as 0.
        /// </summary>
        public int Urgency {
            get {
                return _urgency;
            }
            set {
                if (_urgency != value) {
                    _urgency = value;
                    OnPropertyChanged("Urgency");
                }
            }
        }

        /// <summary>
        /// Same null-to-0 mapping as Urgency.
        /// </summary>
        public int UrgencyIncrease {
            get {
                return _urgencyIncrease;
            }
            set {
                if (_urgencyIncrease != value) {
                    _urgencyIncrease = value;
                    OnPropertyChanged("UrgencyIncrease");
                }
            }
        }

        /// <summary>
        /// Child line item list; changes to its ItemsSource drive the Quantities totals, and
        /// PrepareItem copies its Items into the entity.
        /// </summary>
        public LineItemListViewModel LineItemListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the computed order class of this order.
        /// </summary>
        public OrderClass OrderClass {
            get {
                return _orderClass;
            }
            set {
                if (_orderClass != value) {
                    _orderClass = value;
                    OnPropertyChanged("OrderClass");
                }
                // Only a non-null value refreshes the lookup text, and it writes the backing field
                // directly, so no OrderClassLookupText notification is raised. A null value leaves
                // the text as it was, and Validate treats non-empty text with a null OrderClass as
                // an unresolved entry.
                if (value != null) {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Required origin for this order
        /// </summary>
        public Depot RequiredOrigin {
            get {
                return _requiredOrigin;
            }
            set {
                if (_requiredOrigin != value) {
                    _requiredOrigin = value;
                    OnPropertyChanged("RequiredOrigin");
                }
                // Same lookup-text sync as OrderClass: set only for non-null values and without
                // notification.
                if (value != null) {
                    _requiredOriginLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the entity keys for all of the planned Routes
        /// that will service this order.
        /// </summary>
        public IEnumerable<long> RouteEntityKeys {
            get {
                return _routeEntityKeys;
            }

            // No change guard or notification; instead the identifier becomes editable only when
            // no planned route references the order. The value must not be null, since Any() is
            // called on it. Keys {5, 9} make CanEditIdentifier false, while an empty sequence
            // makes it true.
            set {
                _routeEntityKeys = value;
                CanEditIdentifier = !_routeEntityKeys.Any();
            }
        }

        /// <summary>
        /// Gets or sets the selector.
        /// </summary>
        /// <value>The selector.</value>
        public char? Selector {
            get {
                return _selector;
            }
            set {
                // Nullable<char>.Equals handles a null current value without an exception; null to
                // null counts as equal and raises nothing.
                if (!_selector.Equals(value)) {
                    _selector = value;
                    OnPropertyChanged("Selector");
                }
            }
        }

        /// <summary>
        /// Gets or sets the upload selector.
        /// </summary>
        /// <value>The selector.</value>
        public char? UploadSelector {
            get {
                return _uploadSelector;
            }
            set {
                // Same null-aware comparison as Selector.
                if (!_uploadSelector.Equals(value)) {
                    _uploadSelector = value;
                    OnPropertyChanged("UploadSelector");
                }
            }
        }

        public string SpecialInstructions {
            get {
                return _specialInstructions;
            }
            set {
                if (_specialInstructions != value) {
                    _specialInstructions = value;
                    OnPropertyChanged("SpecialInstructions");
                }
            }
        }

        /// <summary>
        /// Only the override is bound; the computed PreferredRouteIdentifier is held in a private
        /// field and passed back unchanged.
        /// </summary>
        public string PreferredRouteIdentifierOverride {
            get {
                return _preferredRouteIdentifierOverride;
            }
            set {
                if (_preferredRouteIdentifierOverride != value) {
                    _preferredRouteIdentifierOverride = value;
                    OnPropertyChanged("PreferredRouteIdentifierOverride");
                }
            }
        }

        /// <summary>
        /// Pickup override grid; in PrepareItem, its HasUnsavedChanges decides whether the entity's
        /// pickup overrides are rewritten.
        /// </summary>
        public IEntityDetailListViewModel<TimeWindowClientDetail> PickupTimeWindowOverrideDetailsListViewModel { get; private set; }

        /// <summary>
        /// Delivery counterpart of the pickup override grid, with the same role in PrepareItem.
        /// </summary>
        public IEntityDetailListViewModel<TimeWindowClientDetail> DeliveryTimeWindowOverrideDetailsListViewModel { get; private set; }

        public HazmatClassificationsViewModel HazmatClassificationsViewModel { get; set; }

        /// <summary>
        /// Gets the Quantities
        /// </summary>
        public QuantitiesViewModel Quantities { get; private set; }

        /// <summary>
        /// Gets planned quantities
        /// </summary>
        public QuantitiesViewModel PlannedQuantities { get; private set; }

        public QuantitiesViewModel PlannedDeliveryCategory1Quantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryCategory2Quantities { get; private set; }
        public QuantitiesViewModel PlannedDeliveryCategory3Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory1Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory2Quantities { get; private set; }
        public QuantitiesViewModel PlannedPickupCategory3Quantities { get; private set; }

        /// <summary>
        /// Gets increasing Quantities
        /// </summary>
        public QuantitiesViewModel IncreaseQuantities { get; private set; }

        public Location PickupLocation {
            get {
                return _pickupLocation;
            }
            set {
                if (_pickupLocation != value) {
                    _pickupLocation = value;
                    OnPropertyChanged("PickupLocation");
                    // Also notifies PickupAddressContactInfoString, which is computed from this
                    // location and has no setter of its own.
                    OnPropertyChanged("PickupAddressContactInfoString");
                }
                // Same lookup-text sync as OrderClass: only a non-null location refreshes the
                // text.
                if (value != null) {
                    _pickupLocationLookupText = value.ToString();
                }
            }
        }

        public Location DeliveryLocation {
            get {
                return _deliveryLocation;
            }
            set {
                if (_deliveryLocation != value) {
                    _deliveryLocation = value;
                    OnPropertyChanged("DeliveryLocation");
                    // Notifies the derived delivery contact text, as the pickup setter does for
                    // its own.
                    OnPropertyChanged("DeliveryAddressContactInfoString");
                }
                if (value != null) {
                    _deliveryLocationLookupText = value.ToString();
                }
            }
        }

        public User ManagedBy {
            get {
                return _managedBy;
            }
            set {
                // Compares through the getter; the lookup text below is synced only for a non-null
                // user.
                if (ManagedBy != value) {
                    _managedBy = value;
                    OnPropertyChanged("ManagedBy");
                }
                if (value != null) {
                    _managedByLookupText = value.ToString();
                }
            }
        }

        public string TakenBy {
            get {
                return _takenBy;
            }
            set {
                if (_takenBy != value) {
                    _takenBy = value;
                    OnPropertyChanged("TakenBy");
                }
            }
        }

        #region Computed Properties

        /// <summary>
        /// True only when the business unit uses line items and the region also derives order sizes
        /// from them; LineItems_CollectionChanged checks only the region flag.
        /// </summary>
        public bool UsingLineItemsToCalculateQuantities {
            get {
                return _regionContext.BusinessUnit.UseLineItems && _regionContext.Region.UseLineItemsToCalculateOrderSizes;
            }
        }

        /// <summary>
        /// Decides where hazmat flags come from: in this mode Populate and PrepareItem combine the
        /// line items' flags instead of using the hazmat child's own selection.
        /// </summary>
        public bool IsLineItemMode {
            get {
                return _regionContext.BusinessUnit.UseLineItems;
            }
        }

        /// <summary>
        /// Assigned once in the constructor.
        /// </summary>
        public bool SupportsHazmat {
            get;
            set;
        }

        public string HazmatTitle {
            get {
                // Only a known default country other than USA switches to the dangerous-goods
                // caption; a missing country keeps the hazmat caption.
                Country country = _regionContext.BusinessUnit.DefaultCountry;
                // Users are not using USA as the default country or no country specified
                if (country != null && !country.ISO3Abbr.Equals("USA")) {
                    return Views.Resources.OrderEditView.DangerousGoodsTabTitle;
                }
                return Views.Resources.OrderEditView.HazmatTabTitle;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the order is new.
        /// </summary>
        public bool IsNewOrder {
            // True for every edit state except Existing, so cloned orders count as new as well.
            get {
                return _isNewOrder;
            }
            set {
                if (_isNewOrder != value) {
                    _isNewOrder = value;
                    OnPropertyChanged("IsNewOrder", false, false);
                }
            }
        }

        /// <summary>
        /// Builds up to three lines in fixed order: contact, alternate contact, phone. A part is
        /// skipped when it is missing or its text is blank. Each line ends with a line break, so a
        /// location with only a phone number yields one line plus a trailing break. A null
        /// location, or one with no parts, gives an empty string.
        /// </summary>
        public string PickupAddressContactInfoString {
            get {
                if (PickupLocation == null) {
                    return "";
                }

                var builder = new StringBuilder();
                if (PickupLocation.Contact != null && !string.IsNullOrWhiteSpace(PickupLocation.Contact.ToString())) {
                    string contactLabel = string.Format(ProjectResources.ContactFormat, PickupLocation.Contact);
                    builder.AppendLine(contactLabel);
                }
                if (PickupLocation.AlternateContact != null && !string.IsNullOrWhiteSpace(PickupLocation.AlternateContact.ToString())) {
                    string contactLabel = string.Format(ProjectResources.AlternateContactFormat, PickupLocation.AlternateContact);
                    builder.AppendLine(contactLabel);
                }
                if (!string.IsNullOrWhiteSpace(PickupLocation.CountryFormatPhoneNumber)) {
                    string phoneNumberLabel = string.Format(ProjectResources.PhoneNumberFormat, PickupLocation.CountryFormatPhoneNumber);
                    builder.AppendLine(phoneNumberLabel);
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Same layout as PickupAddressContactInfoString, for the delivery location;
        /// DeliveryLocation's setter raises this property's notification.
        /// </summary>
        public string DeliveryAddressContactInfoString {
            get {
                if (DeliveryLocation == null) {
                    return "";
                }
                var builder = new StringBuilder();
                if (DeliveryLocation.Contact != null && !string.IsNullOrWhiteSpace(DeliveryLocation.Contact.ToString())) {
                    string contactLabel = string.Format(ProjectResources.ContactFormat, DeliveryLocation.Contact);
                    builder.AppendLine(contactLabel);
                }
                if (DeliveryLocation.AlternateContact != null && !string.IsNullOrWhiteSpace(DeliveryLocation.AlternateContact.ToString())) {
                    string contactLabel = string.Format(ProjectResources.AlternateContactFormat, DeliveryLocation.AlternateContact);
                    builder.AppendLine(contactLabel);
                }
                if (!string.IsNullOrWhiteSpace(DeliveryLocation.CountryFormatPhoneNumber)) {
                    string phoneNumberLabel = string.Format(ProjectResources.PhoneNumberFormat, DeliveryLocation.CountryFormatPhoneNumber);
                    builder.AppendLine(phoneNumberLabel);
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Text typed into the order class lookup; Validate reports an invalid order class when
        /// this text is non-empty but OrderClass is null.
        /// </summary>
        public string OrderClassLookupText {
            get {
                return _orderClassLookupText;
            }
            set {
                if (_orderClassLookupText != value) {
                    _orderClassLookupText = value;
                    OnPropertyChanged("OrderClassLookupText");
                }
            }
        }

        /// <summary>
        /// Paired with PickupLocation; Validate uses it the same way as OrderClassLookupText.
        /// </summary>
        public string PickupLocationLookupText {
            get {
                return _pickupLocationLookupText;
            }
            set {
                if (_pickupLocationLookupText != value) {
                    _pickupLocationLookupText = value;
                    OnPropertyChanged("PickupLocationLookupText");
                }
            }
        }

        public string DeliveryLocationLookupText {
            get {
                return _deliveryLocationLookupText;
            }
            set {
                if (_deliveryLocationLookupText != value) {
                    _deliveryLocationLookupText = value;
                    OnPropertyChanged("DeliveryLocationLookupText");
                }
            }
        }

        /// <summary>
        /// Paired with ManagedBy for the unresolved-lookup check in Validate.
        /// </summary>
        public string ManagedByLookupText {
            get {
                return _managedByLookupText;
            }
            set {
                if (_managedByLookupText != value) {
                    _managedByLookupText = value;
                    OnPropertyChanged("ManagedByLookupText");
                }
            }
        }

        /// <summary>
        /// Paired with RequiredOrigin; its check is the only validation applied to the origin.
        /// </summary>
        public string RequiredOriginLookupText {
            get {
                return _requiredOriginLookupText;
            }
            set {
                if (_requiredOriginLookupText != value) {
                    _requiredOriginLookupText = value;
                    OnPropertyChanged("RequiredOriginLookupText");
                }
            }
        }

        /// <summary>
        /// Copied as-is in both directions, so a null revenue stays null.
        /// </summary>
        public virtual double? NetRevenue {
            get {
                return _netRevenue;
            }
            set {
                if (_netRevenue != value) {
                    _netRevenue = value;
                    OnPropertyChanged("NetRevenue");
                }
            }
        }

        /// <summary>
        /// Populate resets it to 0 for new and cloned orders; existing orders keep the current tab.
        /// </summary>
        public int TabIndex {
            get {
                return _tabIndex;
            }
            set {
                if (_tabIndex != value) {
                    _tabIndex = value;
                    OnPropertyChanged("TabIndex", false, false);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user can modify the service time.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the user can modify the service time; otherwise, <c>false</c>.
        /// </value>
        public bool AllowModifyServiceTime {
            // Read from the current user's permissions on each call, with no change notification.
            get {
                return UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user can modify the service window.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the user can modify the service window; otherwise, <c>false</c>.
        /// </value>
        public bool AllowModifyServiceWindow {
            // Also read once in the constructor, together with the Order save right, to set the
            // override grids' save permission.
            get {
                return UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow);
            }
        }

        #endregion Computed Properties

        #endregion

        //updates the order QuantitiesViewModel by adding or removing the line item quantity
        private void LineItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Nothing is adjusted when the region does not derive order sizes from line items, so
            // Quantities then keeps whatever was loaded or entered.
            if (_regionContext.Region.UseLineItemsToCalculateOrderSizes) {
                switch (e.Action) {
                    // Each added item's quantities are summed into the order total through
                    // QuantitiesViewModel's + operator; a total of 10 becomes 17 when items of 3
                    // and 4 are added.
                    case NotifyCollectionChangedAction.Add:
                        foreach (object addItem in e.NewItems) {
                            var lineItem = addItem as LineItem;
                            Quantities += lineItem.Quantities;
                        }

                        break;
                    // Subtraction mirrors the add case; removing the item of 4 then gives 13.
                    case NotifyCollectionChangedAction.Remove:
                        foreach (object removeItem in e.OldItems) {
                            var lineItem = removeItem as LineItem;
                            Quantities -= lineItem.Quantities;
                        }

                        break;
                    // Old items are subtracted before new ones are added, so replacing an item of
                    // 3 with one of 6 turns 13 into 16.
                    case NotifyCollectionChangedAction.Replace:
                        foreach (object removeItem in e.OldItems) {
                            var lineItem = removeItem as LineItem;
                            Quantities -= lineItem.Quantities;
                        }
                        foreach (object addItem in e.NewItems) {
                            var lineItem = addItem as LineItem;
                            Quantities += lineItem.Quantities;
                        }
                        break;
                }
                // Move and Reset change nothing but still reach this notification; it is raised
                // here because the Quantities property raises none itself.
                OnPropertyChanged("Quantities");
            }
        }

        #region Validation

        /// <summary>
        /// Validates this instance for Errors.
        /// </summary>
        /// <returns>If there are no issues, a valid ValidationResult, otherwise the first invalid result.</returns>
        public override ValidationResult Validate() {
            // Checks run in a fixed order and the first failure is returned, so the user sees one
            // message at a time; the identifier is checked before the order state.
            ValidationResult result = OrderBase.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }

            // First of all, if it's an instance of an overridden order...
            if (_orderState == OrderState.DispatchedRouted) {
                // _orderState is captured in Populate, so a dispatched-and-routed, cancelled,
                // partially cancelled or serviced order fails here whatever its field values.
                return new ValidationResult(false, CoreProjectResources.DispatchedRoutedOrderValidationCaption);
            }
            if (_orderState == OrderState.Cancelled || _orderState == OrderState.PartiallyCancelled) {
                return new ValidationResult(false, CoreProjectResources.CancelledOrderValidationCaption);
            }
            if (_orderState == OrderState.Serviced) {
                return new ValidationResult(false, CoreProjectResources.ServicedOrderValidationCaption);
            }

            // At this point, we know that the instance is not overridden, but editable

            #region Validate order class property
            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText)) {
                string invalidPropertyFormat = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.OrderClassTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyFormat));
            }
            result = OrderBase.OrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }
            #endregion

            #region Validate pickup location property
            // An unresolved pickup entry is reported before an unresolved delivery entry.
            if (PickupLocation == null && !string.IsNullOrEmpty(PickupLocationLookupText)) {
                string invalidPropertyFormat = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.PickupLocationTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyFormat));
            }
            #endregion

            #region Validate delivery location property
            if (DeliveryLocation == null && !string.IsNullOrEmpty(DeliveryLocationLookupText)) {
                string invalidPropertyFormat = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.DeliveryLocationTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyFormat));
            }
            #endregion

            // The same location on both ends is rejected, as decided by Location.Equals; this runs
            // before the entity-level location validators.
            if (DeliveryLocation != null && PickupLocation != null && DeliveryLocation.Equals(PickupLocation)) {
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, Views.Resources.OrderEditView.InvalidTransferOrderLocationsTitle));
            }

            // Try to validate the pickup location
            result = TransferOrder.PickupLocationValidator.Validate(PickupLocation, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }

            // Try to validate the delivery location
            result = TransferOrder.DeliveryLocationValidator.Validate(DeliveryLocation, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }

            #region Validate managed by property

            // Same unresolved-lookup rule, followed by the Order-level managed-by validator.
            if (ManagedBy == null && !string.IsNullOrEmpty(ManagedByLookupText)) {
                string invalidPropertyFormat = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.ManagedByTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyFormat));
            }

            result = Order.ManagedByUserValidator.Validate(ManagedBy, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }

            #endregion

            // Try to validate the begin date
            result = Order.BeginDateValueValidator.Validate(BeginDate, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }

            // EndDate is optional, and with a null BeginDate the lifted comparison is false, so
            // the check passes; a begin date one day after the end date fails.
            if (EndDate != null && (BeginDate > EndDate)) {
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, ProjectResources.BeginDateCannotBeAfterTheEndDateError));
            }

            #region Validate required origin

            // Only unresolved text is checked, so a null RequiredOrigin with empty text is
            // accepted.
            if (RequiredOrigin == null && !string.IsNullOrEmpty(RequiredOriginLookupText)) {
                string invalidPropertyFormat = string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.RequiredOriginTitle);
                return new ValidationResult(false, string.Format(CoreProjectResources.OrderGeneralEditViewInvalidPropertyTitleFormat, invalidPropertyFormat));
            }

            #endregion

            // Validate our children
            return base.Validate();
        }

        #endregion

        #region Overridden members

        /// <summary>
        /// Populates the specified entity with the values in the view model's properties.
        /// </summary>
        /// <param name="itemToPopulate">The item to populate.</param>
        /// <param name="state">The state.</param>
        /// <param name="existingEntities">The existing entities.</param>
        public override void Populate(TransferOrder itemToPopulate, EntityEditState state, Collection<TransferOrder> existingEntities = null) {
            // Everything below runs inside an ApplicationWaitService scope, which is disposed when
            // population ends, even if a step throws.
            using (new ApplicationWaitService()) {
                TransferOrder transferOrder = itemToPopulate;
                // The base class populates first; later steps read EditState as well as the state
                // argument.
                base.Populate(transferOrder, state, existingEntities);

                IsNewOrder = state != EntityEditState.Existing;

                // Update the identifier
                if (state == EntityEditState.Existing) {
                    // A null identifier on an existing order becomes empty text.
                    Identifier = transferOrder.Identifier ?? string.Empty;
                }
                else {
                    // New and cloned orders start on the first tab with a blank identifier.
                    TabIndex = 0;
                    Identifier = string.Empty;
                }

                PickupAdditionalServiceTime = transferOrder.PickupAdditionalServiceTime;
                DeliveryAdditionalServiceTime = transferOrder.DeliveryAdditionalServiceTime;

                // Kept for Validate, which rejects edits based on this state.
                _orderState = transferOrder.State;

                // Only New uses the current session context; Existing and Cloned orders keep their
                // own session and dates.
                if (state == EntityEditState.New) {
                    RoutingSessionContext context = RoutingSessionContext.Current;
                    if ((context == null) || (context.Session == null)) {
                        RoutingSession = null;
                        // Without a current session, the begin date falls back to today.
                        BeginDate = DateTime.Today;
                    }
                    else {
                        RoutingSession = context.Session;
                        BeginDate = context.Session.SessionDateValue;
                    }
                    EndDate = null;
                }
                else {
                    // added check for using the order session below else the session defaults to the user session
                    // according to the session combo filter.
                    if (ShowRollingSessionLookupControl) {
                        RoutingSessionContext context = RoutingSessionContext.Current;
                        // Reuses the context's session object when its entity key matches the
                        // order's session, which avoids a service call; otherwise the session is
                        // fetched by key through the service locator. The order's Session must be
                        // non-null on this path.
                        if (context != null && context.Session != null && context.Session.EntityKey == transferOrder.Session.EntityKey) {
                            RoutingSession = context.Session;
                        }
                        else {
                            var routingSessionService = ServiceLocator.Current.GetInstance<IRoutingSessionDataService>();
                            RoutingSession = routingSessionService.RetrieveEntityByKey(transferOrder.Session.EntityKey);
                        }
                    }
                    else {
                        // The assignment goes through the RoutingSession setter, which ignores a
                        // session whose rolling kind differs from the current context.
                        RoutingSession = transferOrder.Session;
                    }
                    BeginDate = transferOrder.BeginDateValue;
                    EndDate = transferOrder.EndDateValue;
                }
                ForceBulkServiceTime = transferOrder.ForceBulkServiceTime;
                // A null urgency or urgency increase on the entity becomes 0.
                Urgency = transferOrder.Urgency.GetValueOrDefault();
                UrgencyIncrease = transferOrder.UrgencyIncrease.GetValueOrDefault();
                // Passes the client type and edit state on to the line item list.
                LineItemListViewModel.Populate(transferOrder.LineItems, transferOrder.ClientType, state);
                // An order without a managing user defaults to the user of the container's
                // UserSession.
                if (transferOrder.ManagedByUser != null) {
                    ManagedBy = transferOrder.ManagedByUser;
                }
                else {
                    var session = _container.Resolve<UserSession>();
                    ManagedBy = session.User;
                }
                // These setters also refresh the matching lookup texts when the values are
                // non-null.
                OrderClass = transferOrder.OrderClass;
                // Setting RouteEntityKeys also decides CanEditIdentifier.
                RouteEntityKeys = transferOrder.RouteEntityKeys;
                RequiredOrigin = transferOrder.RequiredRouteOrigin;
                Selector = transferOrder.Selector;
                UploadSelector = transferOrder.UploadSelector;
                SpecialInstructions = transferOrder.SpecialInstructions;
                TakenBy = transferOrder.TakenBy;
                PreferredRouteIdentifierOverride = transferOrder.PreferredRouteIdentifierOverride;
                // Held only so PrepareItem can write it back.
                _preferredRouteIdentifier = transferOrder.PreferredRouteIdentifier;
                _unassignedOrderGroupEntityKey = transferOrder.UnassignedOrderGroupEntityKey;
                NetRevenue = transferOrder.NetRevenue;

                // In line item mode the hazmat flags are the union of the line items' flags: one
                // item with flag A and one with flag B yield A | B, and no line items yield None.
                // Otherwise the order's stored flags are shown.
                if (IsLineItemMode) {
                    NetworkHazmatTypeFlags flags = NetworkHazmatTypeFlags.None;
                    if (transferOrder.LineItems != null) {
                        foreach (LineItem lineItem in transferOrder.LineItems) {
                            flags |= lineItem.HazmatTypeFlags;
                        }
                    }
                    HazmatClassificationsViewModel.HazmatClassifications = flags;
                }
                else {
                    HazmatClassificationsViewModel.HazmatClassifications = transferOrder.HazmatTypeFlags;
                }

                Quantities.Populate(itemToPopulate.Quantities, false);
                PlannedQuantities.Populate(itemToPopulate.PlannedQuantities, false);

                PlannedDeliveryCategory1Quantities.Populate(transferOrder.PlannedDeliveryCategory1Quantities, false);
                PlannedDeliveryCategory2Quantities.Populate(transferOrder.PlannedDeliveryCategory2Quantities, false);
                PlannedDeliveryCategory3Quantities.Populate(transferOrder.PlannedDeliveryCategory3Quantities, false);

                PlannedPickupCategory1Quantities.Populate(transferOrder.PlannedPickupCategory1Quantities, false);
                PlannedPickupCategory2Quantities.Populate(transferOrder.PlannedPickupCategory2Quantities, false);
                PlannedPickupCategory3Quantities.Populate(transferOrder.PlannedPickupCategory3Quantities, false);
                // An order without a primary task shows empty increase quantities.
                IncreaseQuantities.Populate(transferOrder.PrimaryTask != null ? transferOrder.PrimaryTask.IncreaseQuantities : new Quantities(), false);
                // New orders start without locations; existing and cloned orders keep theirs.
                PickupLocation = state == EntityEditState.New ? null : itemToPopulate.PickupLocation;
                DeliveryLocation = state == EntityEditState.New ? null : itemToPopulate.DeliveryLocation;

                // Pickup overrides load with EditState, while delivery overrides always load as
                // New.
                PickupTimeWindowOverrideDetailsListViewModel.Populate(itemToPopulate.PickupTimeWindowClientDetailOverrides, EditState);
                DeliveryTimeWindowOverrideDetailsListViewModel.Populate(itemToPopulate.DeliveryTimeWindowClientDetailOverrides, EntityEditState.New /* To allow the grids to auto-populate*/);

                // The originals are kept only for existing orders; PrepareItem passes them along
                // with the edited overrides.
                if (EditState == EntityEditState.Existing) {
                    _originalPickupOpenCloseTimesOverrides = transferOrder.PickupOpenCloseOverrides;
                    _originalPickupServiceWindowsOverrides = transferOrder.PickupServiceWindowOverrides;
                    _originalDeliveryOpenCloseTimesOverrides = transferOrder.DeliveryOpenCloseOverrides;
                    _originalDeliveryServiceWindowsOverrides = transferOrder.DeliveryServiceWindowOverrides;
                }

                // Coordinates are not bound to any property; they are carried through so
                // PrepareItem writes them back unchanged.
                _coordinate = transferOrder.Coordinate;
                _pickupCoordinateOverride = transferOrder.PickupCoordinateOverride;
                _deliveryCoordinateOverride = transferOrder.DeliveryCoordinateOverride;

                // Reset last, after all the setters above have run, so a freshly loaded order
                // starts with no unsaved changes.
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Prepares the specified item to be persisted, based on this view model's properties.
        /// </summary>
        /// <param name="item">The item to be prepared.</param>
        public override void PrepareItem(ref TransferOrder item) {
            // Base preparation runs first; every value copied below overwrites what the entity
            // held.
            base.PrepareItem(ref item);
            item.Identifier = Identifier;
            item.PickupAdditionalServiceTime = PickupAdditionalServiceTime;
            item.DeliveryAdditionalServiceTime = DeliveryAdditionalServiceTime;
            item.Session = RoutingSession;
            item.BeginDateValue = BeginDate;
            item.EndDateValue = EndDate;
            item.ForceBulkServiceTime = ForceBulkServiceTime;
            item.Urgency = Urgency;
            item.UrgencyIncrease = UrgencyIncrease;
            // The array is new, but it holds the same line item objects as the list.
            item.LineItems = LineItemListViewModel.Items.ToList().ToArray();
            item.OrderClass = OrderClass;
            item.RequiredRouteOrigin = RequiredOrigin;
            item.Selector = Selector;
            item.UploadSelector = UploadSelector;    
            item.SpecialInstructions = SpecialInstructions;
            item.ManagedByUser = ManagedBy;
            item.TakenBy = TakenBy;
            item.PreferredRouteIdentifierOverride = PreferredRouteIdentifierOverride;
            item.PreferredRouteIdentifier = _preferredRouteIdentifier;
            // Counts every entry in the line item array, including items whose Action is Delete.
            item.NumberOfLineItems = item.LineItems.GetLength(0);
            item.UnassignedOrderGroupEntityKey = _unassignedOrderGroupEntityKey;
            item.NetRevenue = NetRevenue;

            // Overrides are rewritten only when the grid changed or the order is a clone;
            // otherwise the entity keeps the overrides it already carries. Populate stores the
            // originals only for existing orders.
            if (PickupTimeWindowOverrideDetailsListViewModel.HasUnsavedChanges || EditState == EntityEditState.Cloned) {
                item.SetPickupTimeWindowClientDetailOverrides(PickupTimeWindowOverrideDetailsListViewModel.Items.ToList().ToArray(), _originalPickupOpenCloseTimesOverrides, _originalPickupServiceWindowsOverrides);
            }

            if (DeliveryTimeWindowOverrideDetailsListViewModel.HasUnsavedChanges || EditState == EntityEditState.Cloned) {
                item.SetDeliveryTimeWindowClientDetailOverrides(DeliveryTimeWindowOverrideDetailsListViewModel.Items.ToList().ToArray(), _originalDeliveryOpenCloseTimesOverrides, _originalDeliveryServiceWindowsOverrides);
            }
            // Recomputed from the prepared line items, skipping those marked Delete; items with
            // flags A and B plus a deleted item with C give A | B.
            if (IsLineItemMode) {
                item.HazmatTypeFlags = NetworkHazmatTypeFlags.None;
                foreach (LineItem lineItem in item.LineItems) {
                    if (lineItem.Action != ActionType.Delete) {
                        item.HazmatTypeFlags = item.HazmatTypeFlags | lineItem.HazmatTypeFlags;
                    }
                }
            }
            else {
                item.HazmatTypeFlags = HazmatClassificationsViewModel.HazmatClassifications;
            }
            // Each quantity group is prepared into a fresh Quantities instance, which replaces the
            // entity's previous object.
            var quantities = new Quantities();
            Quantities.PrepareItem(ref quantities);
            item.Quantities = quantities;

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

            // Written to the order itself, while Populate reads it from the primary task.
            quantities = new Quantities();
            IncreaseQuantities.PrepareItem(ref quantities);
            item.IncreaseQuantities = quantities;
            
            item.PickupLocation = PickupLocation;
            item.DeliveryLocation = DeliveryLocation;

            // Written back exactly as Populate loaded them.
            item.Coordinate = _coordinate;
            item.PickupCoordinateOverride = _pickupCoordinateOverride;
            item.DeliveryCoordinateOverride = _deliveryCoordinateOverride;

            // Clears the unsaved-changes flag now that the entity reflects the view model.
            HasUnsavedChanges = false;
        }

        #endregion

        #region Private fields

        private bool _isNewOrder;

        private DateTime? _beginDate;
        private DateTime? _endDate;
        private int _tabIndex;
        private bool _forceBulkServiceTime = false;
        private int _urgency;
        private int _urgencyIncrease;
        private OrderClass _orderClass;

        private IEntityDataService<Order> _orderDataService;
        /// <summary>
        /// Round-tripped from Populate to PrepareItem without being shown.
        /// </summary>
        private string _preferredRouteIdentifier;
        /// <summary>
        /// Supplies the business unit and region flags for line item mode, quantity recalculation
        /// and the hazmat title.
        /// </summary>
        private readonly SingleRegionContext _regionContext;
        private Depot _requiredOrigin;
        private char? _selector;
        private char? _uploadSelector;
        private Location _pickupLocation;
        private Location _deliveryLocation;
        private string _preferredRouteIdentifierOverride;
        /// <summary>
        /// Overrides as loaded for an existing order, passed to the entity's override setter
        /// methods together with the edited grid items.
        /// </summary>
        private TaskOpenCloseOverrideDetail[] _originalPickupOpenCloseTimesOverrides;
        private TaskOpenCloseOverrideDetail[] _originalDeliveryOpenCloseTimesOverrides;
        private TaskServiceWindowOverrideDetail[] _originalPickupServiceWindowsOverrides;
        private TaskServiceWindowOverrideDetail[] _originalDeliveryServiceWindowsOverrides;
        private User _managedBy;
        private string _takenBy;

        /// <summary>
        /// Round-tripped from Populate to PrepareItem.
        /// </summary>
        private long? _unassignedOrderGroupEntityKey;

        /// <summary>
        /// Carried unchanged between Populate and PrepareItem.
        /// </summary>
        private Coordinate _coordinate;
        private Coordinate _pickupCoordinateOverride;
        private Coordinate _deliveryCoordinateOverride;
        /// <summary>
        /// Assigned only through RouteEntityKeys, which needs a non-null value.
        /// </summary>
        private IEnumerable<long> _routeEntityKeys;

        /// <summary>
        /// Field to store the view entity property <see cref="RoutingSession">RoutingSession</see>.
        /// </summary>
        private DailyRoutingSession _routingSession;
        private double? _netRevenue;

        /// <summary>
        /// Snapshot of the entity state taken in Populate, which Validate uses to block edits.
        /// </summary>
        private OrderState _orderState;
        /// <summary>
        /// Starts empty, so the identifier is empty before Populate runs.
        /// </summary>
        private string _identifier = string.Empty;
        private TimeSpan _pickupAdditionalServiceTime = TimeSpan.Zero;
        private TimeSpan _deliveryAdditionalServiceTime = TimeSpan.Zero;
        private string _specialInstructions = string.Empty;



        /// <summary>
        /// Lookup texts start empty, so Validate's unresolved-lookup checks pass until text is
        /// entered that has no matching entity.
        /// </summary>
        private string _routingSessionLookupText = string.Empty;
        private string _orderClassLookupText = string.Empty;
        private string _pickupLocationLookupText = string.Empty;
        private string _deliveryLocationLookupText = string.Empty;
        private string _managedByLookupText = string.Empty;
        private string _requiredOriginLookupText = string.Empty;

        #endregion
    }
}
