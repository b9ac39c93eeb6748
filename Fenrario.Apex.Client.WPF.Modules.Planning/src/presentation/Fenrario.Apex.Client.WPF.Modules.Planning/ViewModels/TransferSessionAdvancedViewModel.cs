/*
 * A dialog view model for picking recurring orders by size-quantity ranges, territories, accounts
 * and unassigned state, with the criteria joined by AND or OR. Populate must run first: it fills
 * the territory list, initializes RecurringOrdersViewModel, applies any preselected orders, keeps
 * the owning TransferSessionViewModel and loads accounts from a Unity-resolved cache.
 * SelectCommand passes every entity of RecurringOrdersViewModel through three check methods and
 * replaces its SelectedItems with the matches. ConfirmCommand returns SelectedItems to the
 * transfer session view model and closes the dialog. RecurringOrdersViewModel must be assigned
 * before Populate, because Populate calls Initialize on it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class TransferSessionAdvancedViewModel : BaseDialogViewModel
    {
        #region Fields
        private readonly ICustomLogger _customLogger;
        private readonly IUnityContainer _unityContainer;
        private bool _quantitiesEnabled;
        private bool _territoriesEnabled;
        /// <summary>
        /// Assigned only in Populate and read in ConfirmExecute, so Populate must run before the
        /// dialog is confirmed.
        /// </summary>
        private TransferSessionViewModel _transferSessionViewModel;
        private ObservableCollection<Territory> _territoriesCollection;
        private ObservableCollection<Territory> _selectedTerritoriesCollection;
        private bool _unassignedRecurringOrders;
        private bool _accountsEnabled;
        private ObservableCollection<Account> _accountsCollection;
        private ObservableCollection<Account> _selectedAccountsCollection;
        /// <summary>
        /// True means every criterion must match and false means any one may. The check methods
        /// also return this value for a disabled criterion.
        /// </summary>
        private bool _selectAndExpression;
        #endregion Fields

        #region Constructors
        public TransferSessionAdvancedViewModel(ICustomLogger customLogger, IUnityContainer unityContainer)
        {
            _customLogger = customLogger;
            _unityContainer = unityContainer;

            // Instantiate the top-level title
            TitleInfo.Title = "Transfer Session - Advanced Selection";

            // Set the range limits for the size quantities selection
            QuantitiesSize1Min = 0;
            // The default bounds are inclusive, from 0 to 999999, so enabling quantities without
            // editing them keeps only orders whose three sizes all fall in that span.
            QuantitiesSize1Max = 999999;
            QuantitiesSize2Min = 0;
            QuantitiesSize2Max = 999999;
            QuantitiesSize3Min = 0;
            QuantitiesSize3Max = 999999;

            TerritoriesCollection = new ObservableCollection<Territory>();
            SelectedTerritoriesCollection = new ObservableCollection<Territory>();

            AccountsCollection = new ObservableCollection<Account>();
            SelectedAccountsCollection = new ObservableCollection<Account>();
            SelectCommand = new DelegateCommandEx<object>(SelectExecute, SelectCanExecute, _customLogger);
            // Selection starts in AND mode; SelectOrExpression reads as false.
            SelectAndExpression = true;

            ConfirmCommand = new DelegateCommandEx<object>(ConfirmExecute, ConfirmCanExecute, _customLogger);
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Set by the caller before Populate. Populate calls Initialize on it, SelectExecute reads
        /// GetEntities, and the Select and Confirm steps read and rewrite SelectedItems.
        /// </summary>
        public IEntityListViewModel<RecurringOrder> RecurringOrdersViewModel { get; set; }

        public bool QuantitiesEnabled
        {
            get { return _quantitiesEnabled; }
            set
            {
                if (_quantitiesEnabled != value)
                {
                    _quantitiesEnabled = value;
                    OnPropertyChanged("QuantitiesEnabled");
                }
            }
        }

        /// <summary>
        /// The quantity bounds are plain auto-properties that raise no change notification;
        /// CheckQuantities compares against them inclusively.
        /// </summary>
        public double QuantitiesSize1Min { get; set; }

        public double QuantitiesSize1Max { get; set; }

        public double QuantitiesSize2Min { get; set; }

        public double QuantitiesSize2Max { get; set; }

        public double QuantitiesSize3Min { get; set; }

        public double QuantitiesSize3Max { get; set; }

        public bool TerritoriesEnabled
        {
            get { return _territoriesEnabled; }
            set
            {
                if (_territoriesEnabled != value)
                {
                    _territoriesEnabled = value;
                    OnPropertyChanged("TerritoriesEnabled");
                }
            }
        }

        public ObservableCollection<Territory> TerritoriesCollection
        {
            get { return _territoriesCollection; }
            set
            {
                if (_territoriesCollection != value)
                {
                    _territoriesCollection = value;
                    OnPropertyChanged("TerritoriesCollection");
                }
            }
        }

        public ObservableCollection<Territory> SelectedTerritoriesCollection
        {
            get { return _selectedTerritoriesCollection; }
            set
            {
                if (_selectedTerritoriesCollection != value)
                {
                    _selectedTerritoriesCollection = value;
                    OnPropertyChanged("SelectedTerritoriesCollection");
                }
            }
        }

        public bool UnassignedRecurringOrders
        {
            get { return _unassignedRecurringOrders; }
            set
            {
                if (_unassignedRecurringOrders != value)
                {
                    _unassignedRecurringOrders = value;
                    OnPropertyChanged("UnassignedRecurringOrders");
                }
            }
        }

        public bool AccountsEnabled
        {
            get { return _accountsEnabled; }
            set
            {
                if (_accountsEnabled != value)
                {
                    _accountsEnabled = value;
                    OnPropertyChanged("AccountsEnabled");
                }
            }
        }

        public ObservableCollection<Account> AccountsCollection
        {
            get { return _accountsCollection; }
            set
            {
                if (_accountsCollection != value)
                {
                    _accountsCollection = value;
                    OnPropertyChanged("AccountsCollection");
                }
            }
        }

        public ObservableCollection<Account> SelectedAccountsCollection
        {
            get { return _selectedAccountsCollection; }
            set
            {
                if (_selectedAccountsCollection != value)
                {
                    _selectedAccountsCollection = value;
                    OnPropertyChanged("SelectedAccountsCollection");
                }
            }
        }

        public bool SelectAndExpression
        {
            get { return _selectAndExpression; }
            set
            {
                if (_selectAndExpression != value)
                {
                    _selectAndExpression = value;
                    OnPropertyChanged("SelectAndExpression");
                    // SelectOrExpression is derived from this field, so its change notice is
                    // raised here as well.
                    OnPropertyChanged("SelectOrExpression");
                }
            }
        }

        /// <summary>
        /// The inverse of SelectAndExpression with no field of its own, so the two flags can never
        /// both be true.
        /// </summary>
        public bool SelectOrExpression
        {
            get { return !SelectAndExpression; }
            set { SelectAndExpression = !value; }
        }

        /// <summary>
        /// Gets or sets the command handler for the Select button.
        /// </summary>
        public ICommand SelectCommand { get; set; }

        /// <summary>
        /// Gets or sets the command handler for the Confirm button.
        /// </summary>
        public ICommand ConfirmCommand { get; set; }
        #endregion Properties

        #region Methods
        public void Populate(IEnumerable<Territory> territories, IEnumerable<RecurringOrder> selectedRecurringOrders, TransferSessionViewModel transferSessionViewModel)
        {
            // Prepare for data retrieval
            #region build territories list
            TerritoriesCollection = new ObservableCollection<Territory>(territories);
            #endregion

            #region build selected recurring order list
            // Initialize runs before any preselection is applied; with a null
            // selectedRecurringOrders, SelectedItems is left untouched here.
            RecurringOrdersViewModel.Initialize();

            if (selectedRecurringOrders != null)
            {
                SelectRecurringOrders(selectedRecurringOrders);
            }

            #endregion

            #region build accounts list
            _transferSessionViewModel = transferSessionViewModel;

            // Get the accounts
            IEntityCache<Account> accountCache = _unityContainer.Resolve<IEntityCache<Account>>();

            // If the container yields no cache, EntityCache<Account> is registered for the
            // interface and resolved again.
            if (accountCache == null)
            {
                _unityContainer.RegisterType<IEntityCache<Account>, EntityCache<Account>>();
                accountCache = _unityContainer.Resolve<IEntityCache<Account>>();
            }

            // Writes the field directly and then raises the notice by hand, so a new list is
            // published on every Populate. SelectedAccountsCollection is not cleared here.
            _accountsCollection = new ObservableCollection<Account>(accountCache.Cache);
            OnPropertyChanged("AccountsCollection");
            #endregion
        }

        /// <summary>
        /// A disabled criterion returns SelectAndExpression, which is neutral for the combination.
        /// True under AND does not narrow the result, and false under OR adds nothing. When
        /// enabled, all three sizes must lie within their bounds: with the defaults, Size1 = 500
        /// passes, but Size2 = 1000000 fails the whole check.
        /// </summary>
        private bool CheckQuantities(RecurringOrder recurringOrder)
        {
            if (!QuantitiesEnabled)
            {
                return SelectAndExpression;
            }

            var quantites = recurringOrder.DeliveryQuantities;
            return
              (QuantitiesSize1Min <= quantites.Size1 && quantites.Size1 <= QuantitiesSize1Max) &&
              (QuantitiesSize2Min <= quantites.Size2 && quantites.Size2 <= QuantitiesSize2Max) &&
              (QuantitiesSize3Min <= quantites.Size3 && quantites.Size3 <= QuantitiesSize3Max);
        }

        /// <summary>
        /// An unassigned order is decided only by the UnassignedRecurringOrders flag, whatever
        /// TerritoriesEnabled or the AND/OR mode says. For example, in AND mode with only
        /// quantities enabled, an unassigned order is dropped unless that flag is set.
        /// </summary>
        private bool CheckTerritories(RecurringOrder recurringOrder, IEnumerable<long> selectedTerritoryKeys)
        {
            if (recurringOrder.State == OrderState.Unassigned)
            {
                return UnassignedRecurringOrders;
            }

            if (TerritoriesEnabled)
            {
                // Matches when any one of the order's territory keys is among the selected keys.
                // If no territories are selected, the result is false.
                foreach (long entityKey in recurringOrder.TerritoryEntityKeys)
                {
                    if (selectedTerritoryKeys.Contains(entityKey))
                    {
                        return true;
                    }
                }

                return false;
            }

            return SelectAndExpression;
        }

        /// <summary>
        /// Matches when any task's location belongs to a selected account. Tasks whose location has
        /// no account key are skipped, and an order with no tasks gives false.
        /// </summary>
        private bool CheckAccounts(RecurringOrder recurringOrder, IEnumerable<long> selectedAccountKeys)
        {
            if (!AccountsEnabled)
            {
                return SelectAndExpression;
            }

            foreach (Task task in recurringOrder.Tasks)
            {
                long? locationAccountKey = task.Location.AccountEntityKey;
                if (locationAccountKey.HasValue && selectedAccountKeys.Contains(locationAccountKey.Value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears before adding, so the result replaces the earlier selection rather than extending
        /// it.
        /// </summary>
        private void SelectRecurringOrders(IEnumerable<RecurringOrder> recurringOrders)
        {
            var collection = RecurringOrdersViewModel.SelectedItems;
            collection.Clear();
            collection.AddRange(recurringOrders);
        }

        /// <summary>
        /// Select is available only when at least one criterion is on; the unassigned flag counts
        /// as a criterion.
        /// </summary>
        private bool SelectCanExecute(object view)
        {
            return UnassignedRecurringOrders || QuantitiesEnabled || TerritoriesEnabled || AccountsEnabled;
        }

        private void SelectExecute(object view)
        {
            IEnumerable<RecurringOrder> recurringOrders = RecurringOrdersViewModel.GetEntities();
            // Both key projections are lazy. They read the selected collections when the filter is
            // enumerated, and each Contains call walks them again.
            var selectedAccountKeys = SelectedAccountsCollection.Select(x => x.EntityKey);
            var selectedTerritoryKeys = SelectedTerritoriesCollection.Select(x => x.EntityKey);
            if (SelectAndExpression)
            {
                // Under AND, a disabled criterion returns true. With only territories enabled and
                // territory T1 selected, an assigned order is kept only if it lists T1.
                recurringOrders = recurringOrders.Where(x => CheckQuantities(x) && CheckTerritories(x, selectedTerritoryKeys) && CheckAccounts(x, selectedAccountKeys));
            }
            else
            {
                // Under OR, disabled criteria return false, so only enabled ones can admit an
                // order. The || operator stops at the first match, so later checks are skipped for
                // that order.
                recurringOrders = recurringOrders.Where(x => CheckQuantities(x) || CheckTerritories(x, selectedTerritoryKeys) || CheckAccounts(x, selectedAccountKeys));
            }
            // The Where is deferred, so the filtering actually runs when SelectRecurringOrders
            // adds the results, after SelectedItems has been cleared.
            SelectRecurringOrders(recurringOrders);
        }

        private bool ConfirmCanExecute(object view)
        {
            // Confirm is always enabled, even when nothing is selected.
            return true;
        }

        private void ConfirmExecute(object view)
        {
            // Hands over the SelectedItems collection itself rather than a snapshot, and only then
            // raises the close request.
            _transferSessionViewModel.SetSelectedRecurringOrdersAdvanced(RecurringOrdersViewModel.SelectedItems);
            FireRequestClose(view);
        }
        #endregion Methods
    }
}
