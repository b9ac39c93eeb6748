/*
 * Drives the import of recurring orders into the current planning session, on top of the generic
 * entity import view model. It keeps the recurring-order options as change-notifying properties.
 * It restores some of them from the shared order import view settings and saves them back. When
 * the base asks for import parameters, it copies them into a RecurringOrderImportParameters. If a
 * separate line-item file is chosen, a second import item is appended and its file is read into
 * the parameters. Job hooks publish active and complete events keyed by the job entity key, and
 * validation and the import command check the planning session before handing off to the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// Specialises the entity import flow for ImportRecurringOrderInfo; most work happens in the
    /// base class, which calls the overrides below.
    /// </summary>
    public class RecurringOrderImportViewModel : EntityImportViewModel<ImportRecurringOrderInfo>
    {
        private readonly UserSession _userSession;
        private bool _alterManuallyEnteredOrders;
        private bool _alterOrdersOnBuiltRoutes;
        private bool _applyLocationSubstitutionOnOrders;
        private bool _treatOrderSKUFieldsAsCumulative;
        private bool _treatOrderSelectorPAsPickup;
        private bool _routeOrdersDuringImport;
        private bool _useSeparateLineItemFile;
        private bool _saveOriginalOrderRecords;
        private bool _updateExistingRecurringOrdersOnly;
        private string _lineItemFilePathOverride;
        private bool _assignDifferentManagedByUser;
        /// <summary>
        /// Backing value for CombineWithExistingRoutes; any non-default value also switches
        /// RouteOrdersDuringImport on.
        /// </summary>
        private OrderImportParameters.AddToRoute _combineWithExistingRoutes;
        private CoordinateFormat _selectedCoordinateFormat;

        private User _managedByUser;

        /// <summary>
        /// Persisted view settings that RestoreSettings reads and SaveSettings writes; only six of
        /// the options on this view model go through it.
        /// </summary>
        private OrderImportBaseViewSettings _orderImportViewSettings;
        private readonly IEntityCache<StrategicRoutingSession> _sessionCache;

        public RecurringOrderImportViewModel(
            IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container, EventAggregator eventAggregator, UserSession userSession, IEntityCache<StrategicRoutingSession> sessionCache)
            : 
            base(importDataService, progressBarViewModel, userMessageService, statusService, logger, entityTransferSettings, container, eventAggregator)
        {            
            _userSession = userSession;
            _sessionCache = sessionCache;
            InitializeCommands();
            _orderImportViewSettings = entityTransferSettings.RecurringOrderImportViewSettings;
            ShowCancelCommand = true;
        }

        /// <summary>
        /// Acts only once a job key has been recorded for this view model, and always passes the
        /// list on to the base afterwards.
        /// </summary>
        protected override void HandleImportJobInfoUpdated(List<ImportJobInfo> jobs)
        {
            if (this._jobEntityKey.HasValue)
            {
                // SingleOrDefault yields null when the batch has no job with this key, and throws
                // if the batch holds more than one with the same key.
                ImportJobInfo importJobInfo = jobs.SingleOrDefault<ImportJobInfo>(j => j.EntityKey == this._jobEntityKey.Value);

                // Completed, Error and Cancelled all count as finished. The event fires on every
                // update batch in which the job appears in one of these states.
                if (importJobInfo != null && (importJobInfo.State == JobState.Completed || importJobInfo.State == JobState.Error || importJobInfo.State == JobState.Cancelled))
                    this.EventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(this._jobEntityKey.Value);
            }

            base.HandleImportJobInfoUpdated(jobs);
        }

        protected override void OnJobCreated()
        {
            // A missing key, or a key of zero or less, is not announced as an active job.
            if (this._jobEntityKey.HasValue && this._jobEntityKey.Value > 0L)
                this.EventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(this._jobEntityKey.Value);

            base.OnJobCreated();
        }

        public override void RestoreSettings()
        {
            // Base settings are restored first; then the six persisted order options overwrite the
            // current property values through their setters, so bindings get notified.
            base.RestoreSettings();

            SelectedCoordinateFormat = _orderImportViewSettings.OrderCoordinateFormat;
            AlterManuallyEnteredOrders = _orderImportViewSettings.AlterManuallyEnteredOrders;            
            ApplyLocationSubstitutionOnOrders = _orderImportViewSettings.ApplyLocationSubstitutionOnOrders;
            TreatOrderSelectorPAsPickup = _orderImportViewSettings.TreatOrderSelectorPAsPickup;
            SaveOriginalOrderRecords = _orderImportViewSettings.SaveOriginalOrderRecords;
            // AlterOrdersOnBuiltRoutes, TreatOrderSKUFieldsAsCumulative, UseSeparateLineItemFile,
            // routing and managed-by options are not restored here and keep their current values.
            UpdateExistingRecurringOrdersOnly = _orderImportViewSettings.UpdateExistingRecurringOrdersOnly;
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // Mirrors RestoreSettings: the same six options are written after the base settings
            // are saved.
            base.SaveSettings(contextOverride);

            _orderImportViewSettings.OrderCoordinateFormat = SelectedCoordinateFormat;
            _orderImportViewSettings.AlterManuallyEnteredOrders = AlterManuallyEnteredOrders;
            _orderImportViewSettings.ApplyLocationSubstitutionOnOrders = ApplyLocationSubstitutionOnOrders;
            _orderImportViewSettings.TreatOrderSelectorPAsPickup = TreatOrderSelectorPAsPickup;
            _orderImportViewSettings.SaveOriginalOrderRecords = SaveOriginalOrderRecords;
            _orderImportViewSettings.UpdateExistingRecurringOrdersOnly = UpdateExistingRecurringOrdersOnly;
        }

        /// <summary>
        /// Supplies the concrete parameter type that TryGetImportParameters later casts to;
        /// returning another type would make that cast throw.
        /// </summary>
        protected override ImportParameters CreateImportParameters()
        {
            return new RecurringOrderImportParameters();
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // The base fills the shared parameter fields; if it fails, nothing order-specific is
            // set and false is returned unchanged.
            if (!base.TryGetImportParameters(importItems, out importParameters)) {
                return false;
            }

            var recurringOrderImportParameters = (RecurringOrderImportParameters)importParameters;

            // Ties the import to whichever planning session is current when the import starts.
            recurringOrderImportParameters.SessionEntityKey = PlanningSessionContext.GetCurrentSessionKey();
            recurringOrderImportParameters.CoordinateFormat = SelectedCoordinateFormat;
            recurringOrderImportParameters.AlterManuallyEnteredOrders = AlterManuallyEnteredOrders;
            recurringOrderImportParameters.ApplyLocationSubstitution = ApplyLocationSubstitutionOnOrders;
            recurringOrderImportParameters.TreatSelectorPAsPickup = TreatOrderSelectorPAsPickup;
            recurringOrderImportParameters.TreatSKUFieldsAsCumulative = TreatOrderSKUFieldsAsCumulative;                        
            recurringOrderImportParameters.RouteImportedOrderIgnoreFlags = IgnoreFlags;
            // The saved-records option is sent only when the checkbox is enabled, i.e. the current
            // template file type is fixed-length. For example, with the option ticked but a
            // non-fixed-length template, false is sent.
            recurringOrderImportParameters.SaveOriginalOrderRecords = EnableSaveOrderImportRecordsCheckBox && SaveOriginalOrderRecords;
            recurringOrderImportParameters.UpdateExistingRecurringOrdersOnly = UpdateExistingRecurringOrdersOnly;

            if (UseSeparateLineItemFile)
            {
                // The line-item file is read from the second import item, which GetImportItems
                // appends when this option is on. First throws if the list has fewer than two
                // items.
                var lineItemParameters = importItems.Skip(1).First();

                // A failed read aborts parameter building by returning false, so no import starts
                // with a missing line-item file.
                if (!TryReadFile(lineItemParameters.FilePath, out var file))
                {         
                    return false;
                }

                recurringOrderImportParameters.LineItemFile = file;
            }

            return true;
        }

        protected override List<ImportItem> GetImportItems()
        {
            // Base items come first, and the line-item entry is added after them.
            var items = base.GetImportItems();

            if (UseSeparateLineItemFile)
            {
                // The template comes from the selected template set and may be null; Validate
                // rejects that case before an import runs. The file path is
                // LineItemFilePathOverride.
                items.Add(new ImportItem(GetLineItemTemplateFromSelectedSet(), LineItemFilePathOverride));
            }

            return items;
        }

        /// <summary>
        /// Like the other option setters, this returns early on an unchanged value, so
        /// PropertyChanged is raised only on real changes.
        /// </summary>
        public CoordinateFormat SelectedCoordinateFormat
        {
            get => this._selectedCoordinateFormat;
            set
            {
                if (this._selectedCoordinateFormat == value)
                    return;
                this._selectedCoordinateFormat = value;
                this.OnPropertyChanged("SelectedCoordinateFormat");
            }
        }

        public bool AlterManuallyEnteredOrders
        {
            get
            {
                return this._alterManuallyEnteredOrders;
            }
            set
            {
                if (this._alterManuallyEnteredOrders == value)
                    return;
                this._alterManuallyEnteredOrders = value;
                this.OnPropertyChanged("AlterManuallyEnteredOrders");
            }
        }

        public bool AlterOrdersOnBuiltRoutes
        {
            get
            {
                return this._alterOrdersOnBuiltRoutes;
            }
            set
            {
                if (this._alterOrdersOnBuiltRoutes == value)
                    return;
                this._alterOrdersOnBuiltRoutes = value;
                this.OnPropertyChanged("AlterOrdersOnBuiltRoutes");
            }
        }        

        public bool ApplyLocationSubstitutionOnOrders
        {
            get
            {
                return this._applyLocationSubstitutionOnOrders;
            }
            set
            {
                if (this._applyLocationSubstitutionOnOrders == value)
                    return;
                this._applyLocationSubstitutionOnOrders = value;
                this.OnPropertyChanged("ApplyLocationSubstitutionOnOrders");
            }
        }

        public bool TreatOrderSKUFieldsAsCumulative
        {
            get
            {
                return this._treatOrderSKUFieldsAsCumulative;
            }
            set
            {
                if (this._treatOrderSKUFieldsAsCumulative == value)
                    return;
                this._treatOrderSKUFieldsAsCumulative = value;
                this.OnPropertyChanged("TreatOrderSKUFieldsAsCumulative");
            }
        }

        public bool TreatOrderSelectorPAsPickup
        {
            get
            {
                return this._treatOrderSelectorPAsPickup;
            }
            set
            {
                if (this._treatOrderSelectorPAsPickup == value)
                    return;
                this._treatOrderSelectorPAsPickup = value;
                this.OnPropertyChanged("TreatOrderSelectorPAsPickup");
            }
        }

        public bool UseSeparateLineItemFile
        {
            get
            {
                return this._useSeparateLineItemFile;
            }
            set
            {
                if (this._useSeparateLineItemFile == value)
                    return;
                this._useSeparateLineItemFile = value;
                this.OnPropertyChanged("UseSeparateLineItemFile");
                // IsReadyForTwoFileImport is derived from this flag, so its binding is refreshed
                // here as well.
                this.OnPropertyChanged("IsReadyForTwoFileImport");
            }
        }

        public bool SaveOriginalOrderRecords
        {
            get
            {
                return this._saveOriginalOrderRecords;
            }
            set
            {
                if (this._saveOriginalOrderRecords == value)
                    return;

                this._saveOriginalOrderRecords = value;

                OnPropertyChanged("SaveOriginalOrderRecords");
            }
        }

        public bool UpdateExistingRecurringOrdersOnly
        {
            get
            {
                return this._updateExistingRecurringOrdersOnly;
            }
            set
            {
                if (this._updateExistingRecurringOrdersOnly == value)
                    return;

                this._updateExistingRecurringOrdersOnly = value;

                OnPropertyChanged("UpdateExistingRecurringOrdersOnly");
            }
        }

        public string LineItemFilePathOverride
        {
            get => this._lineItemFilePathOverride;
            set
            {
                // The double negation is plain string inequality; equal strings, including two
                // nulls, return early without notifying.
                if (!(this._lineItemFilePathOverride != value))
                    return;
                this._lineItemFilePathOverride = value;
                this.OnPropertyChanged("LineItemFilePathOverride");
            }
        }

        public bool AssignDifferentManagedByUser
        {
            get => this._assignDifferentManagedByUser;
            set
            {
                if (this.AssignDifferentManagedByUser == value)
                    return;
                this._assignDifferentManagedByUser = value;
                this.OnPropertyChanged("AssignDifferentManagedByUser");
            }
        }

        public User ManagedByUser
        {
            get => this._managedByUser;
            // The change notification fires only when the user differs. The lookup text is
            // refreshed on every non-null assignment, even when the same user is set again.
            set
            {
                if (this.ManagedByUser != value)
                {
                    this._managedByUser = value;
                    this.OnPropertyChanged(nameof(ManagedByUser));
                }
                var user = value;
                // Assigning null clears the user but leaves the previous lookup text in place.
                if (user == null)
                    return;
                this.ManagedByUserLookupText = user.ToString();
            }
        }

        /// <summary>
        /// Recomputed on each read from the current template;
        /// UpdateSelectedEntityTransferTemplateSet raises its notification because the result
        /// depends on the selected set.
        /// </summary>
        public bool EnableSaveOrderImportRecordsCheckBox => IsCurrentTemplateFileTypeFixedLength(nameof(ImportRecurringOrderInfo));

        public ICommand IgnoreAllRulesCommand { get; private set; }

        public ICommand IgnoreNoneRulesCommand { get; private set; }

        /// <summary>
        /// Plain auto-property with no notification of its own; the two ignore commands raise
        /// IgnoreFlags changes by hand after assigning it.
        /// </summary>
        public OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags IgnoreFlags { get; set; }

        public OrderImportParameters.AddToRoute CombineWithExistingRoutes
        {
            get => this._combineWithExistingRoutes;
            set
            {
                if (this.CombineWithExistingRoutes == value)
                    return;
                this._combineWithExistingRoutes = value;
                // Routing during import follows the combine choice: any non-default AddToRoute
                // value sets it true, and the default value sets it false. This happens before the
                // CombineWithExistingRoutes notification is raised.
                this.RouteOrdersDuringImport = this._combineWithExistingRoutes != default(OrderImportParameters.AddToRoute);
                this.OnPropertyChanged("CombineWithExistingRoutes");
            }
        }

        public bool RouteOrdersDuringImport
        {
            get => this._routeOrdersDuringImport;
            set
            {
                if (this.RouteOrdersDuringImport == value)
                    return;
                this._routeOrdersDuringImport = value;
                this.OnPropertyChanged("RouteOrdersDuringImport");
            }
        }

        /// <summary>
        /// Auto-property without change notification, so writes from ManagedByUser do not by
        /// themselves refresh a binding on it.
        /// </summary>
        public string ManagedByUserLookupText { get; set; }

        public override bool IsProcessing
        {
            get => base.IsProcessing;
            set
            {
                // IsReadyForTwoFileImport depends on IsProcessing, so every assignment also
                // notifies that property, even if the value is unchanged.
                base.IsProcessing = value;
                this.OnPropertyChanged("IsReadyForTwoFileImport");
            }
        }

        /// <summary>
        /// True only while idle with a separate line-item file chosen; for example, IsProcessing
        /// false and UseSeparateLineItemFile true gives true.
        /// </summary>
        public bool IsReadyForTwoFileImport => !this.IsProcessing && this.UseSeparateLineItemFile;

        /// <summary>
        /// Checks run in order and the first failure returns its message; base validation runs only
        /// when all three order-specific checks pass.
        /// </summary>
        protected override ValidationResult Validate()
        {
            if (PlanningSessionContext.Current.Session == null)
            {
                return new ValidationResult(false, ProjectResources.NoPlanningSessionErrorMessage);
            }

            // Asking for a different managing user without picking one fails validation; with the
            // option off, a null user is accepted.
            if (AssignDifferentManagedByUser && ManagedByUser == null)
            {
                return new ValidationResult(false, ProjectResources.AssignedUserToManageOrdersInvalidCaption);
            }

            if (this.UseSeparateLineItemFile && this.GetLineItemTemplateFromSelectedSet() == null)
            {
                return new ValidationResult(false, ProjectResources.NoLineItemTemplateErrorMessage);
            }

            return base.Validate();
        }

        protected override void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
        {
            base.UpdateSelectedEntityTransferTemplateSet(newTemplateSet);
            OnPropertyChanged(nameof(EnableSaveOrderImportRecordsCheckBox));
        }

        protected override void ImportCommandExecute()
        {
            // The prompt appears only for users with save-on-demand permission when the current
            // session has unsaved changes. A null session counts as no unsaved changes. Only a
            // Cancel answer stops the import; any other result proceeds.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session?.HasUnsavedChanges == true && UserMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == System.Windows.MessageBoxResult.Cancel)
                return;

            base.ImportCommandExecute();
        }

        private void InitializeCommands()
        {
            // Both commands can always execute; they only set IgnoreFlags.
            this.IgnoreAllRulesCommand = new DelegateCommandEx(new Action(this.IgnoreAllRulesExecute), new Func<bool>(this.IgnoreAllRulesCanExecute), CustomLogger, true);
            this.IgnoreNoneRulesCommand = new DelegateCommandEx(new Action(this.IgnoreNoneRulesExecute), new Func<bool>(this.IgnoreNoneRulesCanExecute), CustomLogger, true);
        }

        private void IgnoreAllRulesExecute()
        {
            // Starts from every flag except DeliveryTruckCompatibility, so Ignore All never
            // ignores that rule. Each following check clears the flags tied to a feature the user
            // has not purchased. For example, without the LineItem feature,
            // ReductionProcessingMax, AttributeTypeRequired, AttributeMax and SKUMax are all
            // cleared.
            this.IgnoreFlags = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.All & ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.DeliveryTruckCompatibility;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.LineItem))
                this.IgnoreFlags &= ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.ReductionProcessingMax;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.InCarBarcoding))
                this.IgnoreFlags &= ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.PODMax;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.UniqueSignatures))
                this.IgnoreFlags &= ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.SignatureMax;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.GeofenceArrival))
                this.IgnoreFlags &= ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.Geofence;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TemperatureMonitoring))
                this.IgnoreFlags &= ~OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.TemperatureRange;
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.LineItem))
                this.IgnoreFlags &= ~(OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.AttributeTypeRequired | OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.AttributeMax | OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.SKUMax);
            // Without the Audit feature, both the audit flags and the mileage tolerance flag are
            // cleared together.
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Audit))
                this.IgnoreFlags &= ~(OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.AuditFlags | OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.MileageTolerance);
            this.OnPropertyChanged("IgnoreFlags");
        }

        private bool IgnoreAllRulesCanExecute() => true;

        private void IgnoreNoneRulesExecute()
        {
            // Clears every ignore flag, so all placement rules apply to imported orders.
            this.IgnoreFlags = OrderBaseImportParameters.PlaceImportedOrderIgnoreFlags.None;
            this.OnPropertyChanged("IgnoreFlags");
        }

        private bool IgnoreNoneRulesCanExecute() => true;

        private EntityImportTemplate GetLineItemTemplateFromSelectedSet()
        {
            // Returns null when no template set is selected or when the set has no line-item
            // import template; Validate and GetImportItems both rely on this lookup.
            return this.SelectedEntityTransferTemplateSet?.GetTransferTemplate<EntityImportTemplate, LineItem>();
        }
    }
}
