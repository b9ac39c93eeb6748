/*
 * Drives the order-import screen: it holds the order-specific import options, moves them to and
 * from a persisted OrderImportViewSettings object, and turns them into OrderImportParameters for
 * an import run. RestoreSettings copies stored values into the bindable properties, and
 * SaveSettings writes them back; the managing user is stored by entity key, and one ignore flag is
 * kept out of storage. When a separate line-item file is chosen, GetImportItems appends a second
 * import item and TryGetImportParameters reads that file's bytes into the parameters. Setting
 * CombineWithExistingRoutes updates RouteOrdersDuringImport, which in turn updates
 * EnableReloadDepotSkuRestrictions. Two commands set the ignore flags either to every rule the
 * user's purchased features allow or to none.
 */
namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Common.Core.Models;
    using Common.Core.Tools;
    using Common.Foundation.Interfaces;
    using Infrastructure.Core.Interfaces;
    using Infrastructure.Core.Models;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Persistence;
    using Resources;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

    /// <summary>
    /// Order-specific view model over the generic entity import base; each overridden hook calls
    /// the base first and then adds order data.
    /// </summary>
    public class OrderImportViewModel : EntityImportViewModel<ImportOrderInfo>
    {
        #region Fields
        private readonly UserSession _userSession;
        private bool _alterManuallyEnteredOrders;
        private bool _alterOrdersOnBuiltRoutes;
        private bool _applyLocationSubstitutionOnOrders;
        private bool _treatOrderSKUFieldsAsCumulative;
        private bool _treatOrderSelectorPAsPickup;
        private bool _routeOrdersDuringImport;
        private bool _useSeparateLineItemFile;
        private bool _saveOriginalOrderRecords;
        private string _lineItemFilePathOverride;
        private bool _assignDifferentManagedByUser;
        private OrderImportParameters.AddToRoute _combineWithExistingRoutes;
        private CoordinateFormat _selectedCoordinateFormat;
        private User _managedByUser;
        /// <summary>
        /// The same settings object is read by RestoreSettings and written by SaveSettings, so
        /// changes persist through this shared reference.
        /// </summary>
        private OrderImportViewSettings _orderImportViewSettings;
        /// <summary>
        /// Derived state, recomputed whenever RouteOrdersDuringImport changes and never restored
        /// from settings.
        /// </summary>
        private bool _enableReloadDepotSkuRestrictions;
        #endregion
        #region constructor
        public OrderImportViewModel(IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel, IUserMessageService userMessageService,
            IApplicationStatusService statusService, ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings, IUnityContainer container,
            EventAggregator eventAggregator, UserSession userSession)
            : base(importDataService, progressBarViewModel, userMessageService, statusService, logger, entityTransferSettings, container, eventAggregator)
        {
            // The commands are created here, before the settings reference is captured; neither
            // command reads the settings object, so this order is harmless.
            _userSession = userSession;
            InitializeCommands();
            _orderImportViewSettings = entityTransferSettings.OrderImportViewSettings;
        }
        #endregion
        #region public methods
        /// <summary>
        /// restore setting
        /// </summary>
        public override void RestoreSettings()
        {
            // The base restores its own state first; every assignment below then goes through a
            // property setter, so bound controls receive change notifications.
            base.RestoreSettings();
            SelectedCoordinateFormat = _orderImportViewSettings.OrderCoordinateFormat;
            AlterManuallyEnteredOrders = _orderImportViewSettings.AlterManuallyEnteredOrders;
            AlterOrdersOnBuiltRoutes = _orderImportViewSettings.AlterOrdersOnBuiltRoutes;
            ApplyLocationSubstitutionOnOrders = _orderImportViewSettings.ApplyLocationSubstitutionOnOrders;
            TreatOrderSelectorPAsPickup = _orderImportViewSettings.TreatOrderSelectorPAsPickup;
            TreatOrderSKUFieldsAsCumulative = _orderImportViewSettings.TreatOrderSKUFieldsAsCumulative;
            AssignDifferentManagedByUser = _orderImportViewSettings.OrdersAssignDifferentManagedByUser;
            UseSeparateLineItemFile = _orderImportViewSettings.UseSeparateLineItemFile;
            SaveOriginalOrderRecords = _orderImportViewSettings.SaveOriginalOrderRecords;
            // Only the user's entity key is persisted, so the User entity is looked up again on
            // each restore; with no key, any earlier selection is cleared.
            if (_orderImportViewSettings.OrdersManageByUserEntityKey.HasValue)
            {
                ManagedByUser = EntityLookupTool.LookupEntityByKey<User>(_orderImportViewSettings.OrdersManageByUserEntityKey);
            }
            else
            {
                ManagedByUser = null;
            }

            CombineWithExistingRoutes = _orderImportViewSettings.CombineWithExistingRoutes;
            // IgnoreFlags is an auto-property with no change notification, so this assignment does
            // not refresh the view by itself.
            IgnoreFlags = _orderImportViewSettings.IgnoreFlags;

            // Disallow HandlingUnit issue is now controlled by the IgnorAll  flag and should not be persisted
            if (IgnoreFlags.HasFlag(OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreDisallowHandlingUnitIssue))
            {
                // A stored value that still carries IgnoreDisallowHandlingUnitIssue is widened
                // with IgnoreHandlingAndContainerIssues, so that setting keeps its effect after a
                // restore.
                IgnoreFlags |= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreHandlingAndContainerIssues;
            }
        }
        #endregion
        #region protected method

        /// <summary>
        /// The mirror of RestoreSettings: each order option is written back into the shared
        /// settings object after the base saves its own part.
        /// </summary>
        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            base.SaveSettings(contextOverride);
            _orderImportViewSettings.OrderCoordinateFormat = SelectedCoordinateFormat;
            _orderImportViewSettings.AlterManuallyEnteredOrders = AlterManuallyEnteredOrders;
            _orderImportViewSettings.AlterOrdersOnBuiltRoutes = AlterOrdersOnBuiltRoutes;
            _orderImportViewSettings.ApplyLocationSubstitutionOnOrders = ApplyLocationSubstitutionOnOrders;
            _orderImportViewSettings.TreatOrderSelectorPAsPickup = TreatOrderSelectorPAsPickup;
            _orderImportViewSettings.TreatOrderSKUFieldsAsCumulative = TreatOrderSKUFieldsAsCumulative;
            _orderImportViewSettings.OrdersAssignDifferentManagedByUser = AssignDifferentManagedByUser;
            _orderImportViewSettings.UseSeparateLineItemFile = UseSeparateLineItemFile;
            _orderImportViewSettings.SaveOriginalOrderRecords = SaveOriginalOrderRecords;
            // The user is stored by entity key rather than as an object, which matches the key
            // lookup in RestoreSettings.
            if (ManagedByUser != null)
            {
                _orderImportViewSettings.OrdersManageByUserEntityKey = ManagedByUser.EntityKey;
            }
            else
            {
                _orderImportViewSettings.OrdersManageByUserEntityKey = null;
            }

            // After this line the flags are stored with IgnoreDisallowHandlingUnitIssue masked
            // out; for example, a value of IgnoreAdhoc plus that flag is saved as IgnoreAdhoc
            // alone.
            _orderImportViewSettings.CombineWithExistingRoutes = CombineWithExistingRoutes;

            // Disallow HandlingUnit issue is now controlled by the IgnorAll  flag and should not be persisted
            _orderImportViewSettings.IgnoreFlags = this.IgnoreFlags & ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreDisallowHandlingUnitIssue;
        }

        /// <summary>
        /// Supplies the parameter type that the cast in TryGetImportParameters expects.
        /// </summary>
        protected override ImportParameters CreateImportParameters()
        {
            return new OrderImportParameters();
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // If the base step fails, the order fields are never filled and the failure is passed
            // straight up.
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            // The cast throws unless the base produced an OrderImportParameters object, which is
            // the type this class's CreateImportParameters returns.
            var orderImportParameters = (OrderImportParameters)importParameters;
            orderImportParameters.SessionEntityKey = RoutingSessionContext.GetCurrentSessionKey();
            orderImportParameters.CoordinateFormat = SelectedCoordinateFormat;
            orderImportParameters.AlterManuallyEnteredOrders = AlterManuallyEnteredOrders;
            orderImportParameters.AlterOrdersOnBuiltRoutes = AlterOrdersOnBuiltRoutes;
            orderImportParameters.ApplyLocationSubstitution = ApplyLocationSubstitutionOnOrders;
            orderImportParameters.TreatSelectorPAsPickup = TreatOrderSelectorPAsPickup;
            orderImportParameters.TreatSKUFieldsAsCumulative = TreatOrderSKUFieldsAsCumulative;
            // Original records are saved only when the checkbox is enabled, that is, when the
            // current template is fixed-length, and the user also ticked it; a ticked box on a
            // non-fixed-length template sends false.
            orderImportParameters.SaveOriginalOrderRecords = EnableSaveOrderImportRecordsCheckBox && SaveOriginalOrderRecords;
            orderImportParameters.CombineWithExistingRoutes = CombineWithExistingRoutes;
            orderImportParameters.RouteImportedOrderIgnoreFlags = IgnoreFlags;

            // The key is copied only when the option is on; ManagedByUser must then be non-null or
            // this line throws, and Validate rejects exactly that combination.
            if (AssignDifferentManagedByUser)
            {
                orderImportParameters.ManagedByEntityKey = ManagedByUser.EntityKey;
            }

            if (UseSeparateLineItemFile)
            {
                // Takes the second import item, the line-item entry that GetImportItems appends
                // after the base items; this matches when the base supplies a single item, and
                // First throws if the list has fewer than two.
                var lineItemImportItem = importItems.Skip(1).First();
                byte[] lineItemFile;
                // A read failure aborts the whole parameter build, so no import starts without the
                // line-item bytes.
                if (!this.TryReadFile(lineItemImportItem.FilePath, out lineItemFile))
                {
                    return false;
                }

                orderImportParameters.LineItemFile = lineItemFile;
            }

            return true;
        }

        /// <summary>
        /// Adds a second ImportItem only when a separate line-item file is chosen; its template can
        /// be null when the selected set has none, a case Validate reports.
        /// </summary>
        protected override List<ImportItem> GetImportItems()
        {
            var importItems = base.GetImportItems();
            if (UseSeparateLineItemFile)
            {
                // The path comes from LineItemFilePathOverride, which this code does not check for
                // null or empty.
                importItems.Add(new ImportItem(GetLineItemTemplateFromSelectedSet(), LineItemFilePathOverride));
            }

            return importItems;
        }
        #endregion
        #region Public Properties

        public CoordinateFormat SelectedCoordinateFormat
        {
            get => _selectedCoordinateFormat;
            set
            {
                // Each setter in this region raises a notification only on a real change, which
                // keeps repeated assignments from RestoreSettings from triggering needless UI
                // refreshes.
                if (_selectedCoordinateFormat != value)
                {
                    _selectedCoordinateFormat = value;
                    OnPropertyChanged(nameof(SelectedCoordinateFormat));
                }
            }
        }

        public bool AlterManuallyEnteredOrders
        {
            get => _alterManuallyEnteredOrders;
            set
            {
                if (_alterManuallyEnteredOrders != value)
                {
                    _alterManuallyEnteredOrders = value;
                    OnPropertyChanged(nameof(AlterManuallyEnteredOrders));
                }
            }
        }

        public bool AlterOrdersOnBuiltRoutes
        {
            get => _alterOrdersOnBuiltRoutes;
            set
            {
                if (_alterOrdersOnBuiltRoutes != value)
                {
                    _alterOrdersOnBuiltRoutes = value;
                    OnPropertyChanged(nameof(AlterOrdersOnBuiltRoutes));
                }
            }
        }

        public bool ApplyLocationSubstitutionOnOrders
        {
            get => _applyLocationSubstitutionOnOrders;
            set
            {
                if (_applyLocationSubstitutionOnOrders != value)
                {
                    _applyLocationSubstitutionOnOrders = value;
                    OnPropertyChanged(nameof(ApplyLocationSubstitutionOnOrders));
                }
            }
        }

        public bool TreatOrderSKUFieldsAsCumulative
        {
            get => _treatOrderSKUFieldsAsCumulative;
            set
            {
                if (_treatOrderSKUFieldsAsCumulative != value)
                {
                    _treatOrderSKUFieldsAsCumulative = value;
                    OnPropertyChanged(nameof(TreatOrderSKUFieldsAsCumulative));
                }
            }
        }

        public bool TreatOrderSelectorPAsPickup
        {
            get => _treatOrderSelectorPAsPickup;
            set
            {
                if (_treatOrderSelectorPAsPickup != value)
                {
                    _treatOrderSelectorPAsPickup = value;
                    OnPropertyChanged(nameof(TreatOrderSelectorPAsPickup));
                }
            }
        }

        public bool UseSeparateLineItemFile
        {
            get => _useSeparateLineItemFile;
            set
            {
                if (_useSeparateLineItemFile != value)
                {
                    _useSeparateLineItemFile = value;
                    OnPropertyChanged(nameof(UseSeparateLineItemFile));
                    // IsReadyForTwoFileImport depends on this value, so it is notified here as
                    // well.
                    OnPropertyChanged(nameof(IsReadyForTwoFileImport));
                }
            }
        }

        public bool SaveOriginalOrderRecords
        {
            get => _saveOriginalOrderRecords;
            set
            {
                if (_saveOriginalOrderRecords != value)
                {
                    _saveOriginalOrderRecords = value;
                    OnPropertyChanged(nameof(SaveOriginalOrderRecords));
                }
            }
        }

        public string LineItemFilePathOverride
        {
            get => _lineItemFilePathOverride;
            set
            {
                if (_lineItemFilePathOverride != value)
                {
                    _lineItemFilePathOverride = value;
                    OnPropertyChanged(nameof(LineItemFilePathOverride));
                }
            }
        }

        public bool AssignDifferentManagedByUser
        {
            get => _assignDifferentManagedByUser;
            set
            {
                // Compares through the property, which returns the same field, so the behavior
                // matches the other setters.
                if (this.AssignDifferentManagedByUser != value)
                {
                    _assignDifferentManagedByUser = value;
                    OnPropertyChanged(nameof(AssignDifferentManagedByUser));
                }
            }
        }

        /// <summary>
        /// Besides the stored user, the setter refreshes the auto-complete text shown in the lookup
        /// box.
        /// </summary>
        public User ManagedByUser
        {
            get => _managedByUser;
            set
            {
                if(this.ManagedByUser != value)
                {
                    _managedByUser = value;
                    OnPropertyChanged(nameof(ManagedByUser));
                }
                
                // This runs even when the user is unchanged, but only for non-null values; setting
                // null leaves the previous lookup text in place, and the text property raises no
                // notification.
                if(value != null)
                {
                    this.ManagedByUserLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Computed on each read from the current template's file type;
        /// UpdateSelectedEntityTransferTemplateSet raises its notification because nothing else
        /// would.
        /// </summary>
        public bool EnableSaveOrderImportRecordsCheckBox => IsCurrentTemplateFileTypeFixedLength(nameof(ImportOrderInfo));

        public ICommand IgnoreAllRulesCommand { get; private set; }

        public ICommand IgnoreNoneRulesCommand { get; private set; }

        /// <summary>
        /// Plain auto-property: code that changes it must call OnPropertyChanged itself, as both
        /// command handlers do.
        /// </summary>
        public OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags IgnoreFlags { get; set; }

        /// <summary>
        /// Writing this value cascades: RouteOrdersDuringImport changes first, then
        /// EnableReloadDepotSkuRestrictions, and this property's own notification is raised last.
        /// </summary>
        public OrderImportParameters.AddToRoute CombineWithExistingRoutes
        {
            get
            {
                return _combineWithExistingRoutes;
            }

            set
            {
                if (this.CombineWithExistingRoutes != value)
                {
                    _combineWithExistingRoutes = value;
                    // Any choice other than New means orders are routed during import; for
                    // example, New gives false, and with it EnableReloadDepotSkuRestrictions
                    // becomes false.
                    this.RouteOrdersDuringImport = (_combineWithExistingRoutes != OrderImportParameters.AddToRoute.New);
                    OnPropertyChanged("CombineWithExistingRoutes");
                }
            }
        }

        public bool RouteOrdersDuringImport
        {
            get
            {
                return _routeOrdersDuringImport;
            }

            set
            {
                if (this.RouteOrdersDuringImport != value)
                {
                    _routeOrdersDuringImport = value;
                    // Reload depot SKU restrictions are enabled only when routing during import
                    // and the current business unit uses line items; true and false gives false.
                    this.EnableReloadDepotSkuRestrictions = (_routeOrdersDuringImport && SingleRegionContext.Current.BusinessUnit.UseLineItems);
                    OnPropertyChanged(nameof(RouteOrdersDuringImport));
                }
            }
        }

        public bool EnableReloadDepotSkuRestrictions
        {
            get
            {
                return _enableReloadDepotSkuRestrictions;
            }
            set
            {
                if (this.EnableReloadDepotSkuRestrictions != value)
                {
                    _enableReloadDepotSkuRestrictions = value;
                    OnPropertyChanged(nameof(EnableReloadDepotSkuRestrictions));
                }
            }
        }

        /// <summary>
        /// Getter and setter are needed by the AutoCompleteBox currently
        /// </summary>
        public string ManagedByUserLookupText { get; set; }

        /// <summary>
        /// Overridden so that a change in processing state also refreshes IsReadyForTwoFileImport;
        /// the notification fires on every set, even when the value is unchanged.
        /// </summary>
        public override bool IsProcessing
        {
            get { return base.IsProcessing; }
            set
            {
                base.IsProcessing = value;
                this.OnPropertyChanged(nameof(IsReadyForTwoFileImport));
            }
        }

        /// <summary>
        /// Example: not processing, separate file chosen, and a business unit that uses line items
        /// gives true; any running import makes it false.
        /// </summary>
        public bool IsReadyForTwoFileImport => !this.IsProcessing && this.UseSeparateLineItemFile && EnableLineItemSettings;

        /// <summary>
        /// Read from the current region context on each access; a change of business unit raises no
        /// notification from this class.
        /// </summary>
        public bool EnableLineItemSettings => SingleRegionContext.Current.BusinessUnit.UseLineItems;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Validation won't pass if imported user is not hooked up.
        /// Validation also fails if a separate line item file is used and no LineItem template available.
        /// </summary>
        protected override ValidationResult Validate()
        {
            // Checks run in a fixed order, and the first failure is returned, so the base
            // validation runs only after both order-specific checks pass.
            if (AssignDifferentManagedByUser && ManagedByUser == null)
            {
                return new ValidationResult(false, ProjectResources.AssignedUserToManageOrdersInvalidCaption);
            }

            // Without a LineItem template in the selected set, the appended import item would have
            // no template, so the import is refused here.
            if (UseSeparateLineItemFile && GetLineItemTemplateFromSelectedSet() == null)
            {
                return new ValidationResult(false, ProjectResources.NoLineItemTemplateErrorMessage);
            }

            return base.Validate();
        }


        /// <summary>
        /// The base handles the template set change; the checkbox enablement is then re-notified
        /// because it depends on the new set's template type.
        /// </summary>
        protected override void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
        {
            base.UpdateSelectedEntityTransferTemplateSet(newTemplateSet);

            // Update the save original order check box state
            OnPropertyChanged(nameof(EnableSaveOrderImportRecordsCheckBox));
        }
        #endregion

        #region private method
        /// <summary>
        /// initialize commands
        /// </summary>
        private void InitializeCommands()
        {
            // Both commands use CanExecute handlers that always return true, so they are always
            // enabled; CustomLogger is passed to each command.
            IgnoreAllRulesCommand = new DelegateCommandEx(IgnoreAllRulesExecute, IgnoreAllRulesCanExecute, CustomLogger);
            IgnoreNoneRulesCommand = new DelegateCommandEx(IgnoreNoneRulesExecute, IgnoreNoneRulesCanExecute, CustomLogger);
        }

        private void IgnoreAllRulesExecute()
        {
            // The handling-unit flag is left out here too, keeping this value consistent with what
            // SaveSettings persists.
            IgnoreFlags = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.All
                & ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreDisallowHandlingUnitIssue;

            // Remove flags if there is no permission associated with the feature
            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.FenrarioRouteForMobile))
            {
                // Each ^= flips one bit of the value built above, clearing an option the user
                // cannot use; every flag name appears only once below, so no later flip undoes an
                // earlier one.
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreAdhoc;
            }

            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnforcedServiceTimeRestriction))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreTimeWindowRestrictions;
            }

            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnforcedCategories))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreLocationCategoriesRestrictions;
            }

            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AdvancedCategories))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreLocationCharacteristicRestrictions;
            }

            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AdvancedUnplannedServiceTimeRestrictions))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreLocationNoService;
            }

            // A second check of the same feature, which clears the three route skill flags,
            // separate from IgnoreAdhoc above.
            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.FenrarioRouteForMobile))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreRouteArriveSkillRules;
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreRouteDepartSkillRules;
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreRouteTravelSkillRules;
            }

            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.DriverVehicleRestrictionsSkills))
            {
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreEmployeeSkillsRules;
                IgnoreFlags ^= OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.IgnoreHazMatRestriction;
            }

            // Needed because IgnoreFlags raises no notification on its own.
            OnPropertyChanged(nameof(IgnoreFlags));
        }

        private bool IgnoreAllRulesCanExecute()
        {
            return true;
        }


        private void IgnoreNoneRulesExecute()
        {
            // The default value of the flags enum, so every ignore option is cleared and all rules
            // are enforced.
            IgnoreFlags = default(OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags);
            OnPropertyChanged(nameof(IgnoreFlags));
        }

        private bool IgnoreNoneRulesCanExecute()
        {
            return true;
        }

        /// <summary>
        ///  Since we can only have one line item file, this call works.
        ///  If we ever support more file types, this will have to be redone.
        /// </summary>
        private EntityImportTemplate GetLineItemTemplateFromSelectedSet()
        {
            // With no template set selected, null is returned, the same result as a set without a
            // line-item template.
            if (SelectedEntityTransferTemplateSet == null)
            {
                return null;
            }

            // Looks up the set's import template for LineItem entities; this may also return null,
            // which Validate and GetImportItems both allow for.
            return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntityImportTemplate, LineItem>();
        }
        #endregion
    }
}
