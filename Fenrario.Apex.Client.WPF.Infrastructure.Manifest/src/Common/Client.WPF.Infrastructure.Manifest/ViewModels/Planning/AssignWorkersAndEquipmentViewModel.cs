/*
 * Drives a dialog in which territories get an edited identifier and a chosen set of workers and
 * equipment, and then saves those choices through the territory data service. Populate must run
 * first: it fills TerritoryCollection and builds three dictionaries keyed by territory EntityKey.
 * These dictionaries hold the pending identifier, worker list and equipment list for each
 * territory, and they are read by the property getters, the validation and the save. Focusing a
 * territory pushes its stored lists into the worker and equipment list view models. Selection
 * changes there flow back through SelectedWorkers and SelectedEquipment to every selected
 * territory, which is then added to AssignedTerritoryCollection. The Assign command validates all
 * territories and, for the assigned ones only, sends deep copies carrying Add, Delete and None
 * actions to the data service before closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.CodeView;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    /// <summary>
    /// Viewmodel to assign workers and equipment to territories.
    /// </summary>
    public class AssignWorkersAndEquipmentViewModel : BaseDialogViewModel
    {
        #region Private Members

        /// <summary>
        /// A private class level member to hold a reference to the territory data service.
        /// </summary>
        private readonly IEntityDataService<Territory> _territoryDataService;

        /// <summary>
        /// A reference to event aggregator.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// A reference to the user message service.
        /// </summary>
        private readonly IUserMessageService _userMessageService;

        /// <summary>
        /// A reference to territory selected in UI.
        /// </summary>
        private Territory _selectedTerritory;

        /// <summary>
        /// A reference to TerritoryListViewModel.
        /// </summary>
        private IEntityListViewModel<Territory> _territoryListViewModel;

        /// <summary>
        /// Identifiers used in Identifier TextBox bounded to SelectedTerritory.Identifier.
        /// </summary>
        private Dictionary<long, string> _territoryIdentifiers;

        /// <summary>
        /// Assigned equipment for each territory.
        /// </summary>
        private Dictionary<long, List<Equipment>> _selectedEquipmentByTerritory;

        /// <summary>
        /// A reference to EquipmentListViewModel.
        /// </summary>
        private IEntityListViewModel<Equipment> _equipmentListViewModel;

        /// <summary>
        /// Assigned workers for each territory.
        /// </summary>
        private Dictionary<long, List<Worker>> _selectedWorkersByTerritory;

        /// <summary>
        /// A reference to WorkerListViewModel.
        /// </summary>      
        private IEntityListViewModel<Worker> _workerListViewModel;

        /// <summary>
        /// A reference to the AssignWorker checkbox binding.
        /// </summary>
        private bool _autoAssignWorker;

    	/// <summary>
        /// A reference to the AssignEquipment checkbox binding.
        /// </summary>
        private bool _autoAssignEquipment;

        /// <summary>
        /// A reference to the AssignBuddy checkbox binding.
        /// </summary>
        private bool _autoAssignBuddy;

        #endregion

        #region Constructors       

        /// <summary>
        /// Initializes a new instance of the AssignWorkersAndEquipmentViewModel when 
        /// the user wants to embed the view on the layout.
        /// </summary>
		/// <param name="eventAggregator">A reference to the events aggregator.</param>
		/// <param name="territoryDataService">A reference to the territory data service.</param>
		/// <param name="userMessageService">A reference to the user message service.</param>
        public AssignWorkersAndEquipmentViewModel(IEventAggregator eventAggregator, IEntityDataService<Territory> territoryDataService, IUserMessageService userMessageService)
        {
		    TitleInfo.Title = SpeedAssignView.AssignWorkersAndEquipmentTitle;

			_eventAggregator = eventAggregator;
			// Territories refreshed elsewhere arrive through this event and replace the matching
			// instances held here; OnDispose removes the same handler, so the subscription lasts
			// as long as the dialog.
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Subscribe(OnTerritoriesUpdated);

            _territoryDataService = territoryDataService;
            _userMessageService = userMessageService;

            // Created here so the TerritoryListViewModel setter can bind it as ItemsSource;
            // Populate later clears and refills this same instance rather than replacing it, so
            // that binding stays valid.
            TerritoryCollection = new ObservableCollection<Territory>();

            // Can-execute runs AssignCanExecute, which also sets ValidationErrorString, so the
            // button state and the shown error come from the same pass over the territories.
            AssignCommand = new DelegateCommandEx(AssignExecute, AssignCanExecute, true);

            // Starts empty; HighlightAssignedTerritory adds a territory when its identifier,
            // workers or equipment change, and only these territories are saved by AssignExecute.
            AssignedTerritoryCollection = new ObservableCollection<Territory>();
            AssignedWorkerCollection = new ObservableCollection<Worker>();
            AssignedEquipmentCollection = new ObservableCollection<Equipment>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Sets or gets the selected territory based on TerritoryListViewModel focused item.
        /// </summary>
        public Territory SelectedTerritory
        {
            get { return _selectedTerritory; }

            set
            {
                // Reselecting the same territory returns early, so the worker and equipment list
                // selections are not cleared and rebuilt for nothing.
                if (_selectedTerritory == value)
                {
                    return;
                }

                _selectedTerritory = value;
                // TerritoryIdentifier reads the identifier dictionary by the new territory's key,
                // so the bound text box shows that territory's pending edit instead of the
                // previous one.
                if (_selectedTerritory != null)
                {
                    OnPropertyChanged("TerritoryIdentifier");
                }

                // The list view models are attached through property setters, so each block runs
                // only once its list exists. UpdateSelectedWorkers clears the list selection and
                // reloads it from the stored assignments of the new territory.
                if (WorkerListViewModel != null)
                {
                    UpdateSelectedWorkers();
                    OnPropertyChanged("SelectedWorkers");
                }

                if (EquipmentListViewModel != null)
                {
                    // Same step for equipment: the equipment list selection is rebuilt from the
                    // stored equipment of the new territory before the change notice.
                    UpdateSelectedEquipment();
                    OnPropertyChanged("SelectedEquipment");
                }
            }
        }

        /// <summary>
        /// Sets or gets the TerritoryCollection added to a TerritoryListViewModel.
        /// </summary>
        public ObservableCollection<Territory> TerritoryCollection { get; set; }

        /// <summary>
        /// Sets or gets a TerritoryListViewModel.
        /// </summary>
        public IEntityListViewModel<Territory> TerritoryListViewModel
        {
            get { return _territoryListViewModel; }

            set
            {
                // Detaching the handler from the previous list view model keeps a replaced list
                // from still driving SelectedTerritory.
                if (_territoryListViewModel != null)
                {
                    _territoryListViewModel.FocusItemChanged -= OnTerritoriesFocusItemChanged;
                }

                _territoryListViewModel = value;
                // Binding the items source here needs TerritoryCollection to exist, which the
                // constructor guarantees; the focus handler then mirrors the list's focused row
                // into SelectedTerritory.
                _territoryListViewModel.ItemsSource = TerritoryCollection;
                _territoryListViewModel.FocusItemChanged += OnTerritoriesFocusItemChanged;
            }
        }
        
        /// <summary>
        /// Sets or gets the Identifier of SelectedTerritory.
        /// </summary>
        public string TerritoryIdentifier
        {
            get
            {
                // Returns the pending identifier from the dictionary, not the territory's
                // Identifier, so edits survive switching to another territory and back; the
                // territory must have been passed to Populate, since the dictionary indexer throws
                // for an unknown key.
                return SelectedTerritory == null
                    ? null
                    : _territoryIdentifiers[SelectedTerritory.EntityKey];
            }

            set
            {
                // Writing an unchanged value returns early, so merely displaying a territory does
                // not mark it as assigned.
                if (_territoryIdentifiers[SelectedTerritory.EntityKey] == value)
                {
                    return;
                }

                // Only the dictionary changes; the territory keeps its old Identifier until
                // AssignExecute sets the edited value on the copy it sends.
                _territoryIdentifiers[SelectedTerritory.EntityKey] = value;
                HighlightAssignedTerritory(SelectedTerritory);            
                OnPropertyChanged("TerritoryIdentifier");
            }
        }

        /// <summary>
        /// Sets or gets assigned workers for SelectedTerritory.
        /// </summary>
        public List<Worker> SelectedWorkers
        {
            get
            {
                return SelectedTerritory == null
                    ? null
                    : _selectedWorkersByTerritory[SelectedTerritory.EntityKey];
            }

            set
            {
                // Applies the list to every territory selected in the territory list, not just the
                // focused one, so several territories can receive the same workers at once; each
                // of them then stores this same list instance.
                foreach (var territory in TerritoryListViewModel.SelectedItems)
                {
                    // Territories whose stored list already matches are skipped, so they are not
                    // marked assigned and their AssignedWorkersCollection is left as it is.
                    if (!_selectedWorkersByTerritory[territory.EntityKey].FullyEquals(value))
                    {
                        _selectedWorkersByTerritory[territory.EntityKey] = value;
                        // Setting AssignedWorkersCollection on the territory itself exposes the
                        // pending choice on the entity; OnDispose clears it again.
                        territory.AssignedWorkersCollection = new EntityComparableList<Worker> { Items = value };

                        HighlightAssignedTerritory(territory);
                    }
                }

                // The change notice is raised even when no territory changed, which refreshes
                // bindings that read the focused territory's list.
                OnPropertyChanged("SelectedWorkers");
            }
        }

        /// <summary>
        /// WorkerList view model.
        /// </summary>
        public IEntityListViewModel<Worker> WorkerListViewModel
        {
            get { return _workerListViewModel; }
            set
            {
                // Handlers are moved from the old list view model to the new one, covering both a
                // reload of its entities and a change of its selected items.
                if (_workerListViewModel != null)
                {
                    _workerListViewModel.EntitiesChanged -= OnWorkerEntitiesChanged;
                    _workerListViewModel.SelectedItems.CollectionChanged -= OnWorkerSelectedItemsChanged;
                }

                _workerListViewModel = value;
                _workerListViewModel.EntitiesChanged += OnWorkerEntitiesChanged;
                _workerListViewModel.SelectedItems.CollectionChanged += OnWorkerSelectedItemsChanged;
            }
        }

        /// <summary>
        /// Sets or gets assigned equipment for SelectedTerritory.
        /// </summary>
        public List<Equipment> SelectedEquipment
        {
            get
            {
                return SelectedTerritory == null
                    ? null
                    : _selectedEquipmentByTerritory[SelectedTerritory.EntityKey];
            }

            set
            {
                // Same rule as SelectedWorkers: every selected territory with a different stored
                // equipment list takes this list, gets AssignedEquipmentCollection set and is
                // marked assigned.
                foreach (var territory in TerritoryListViewModel.SelectedItems)
                {
                    if (!_selectedEquipmentByTerritory[territory.EntityKey].FullyEquals(value))
                    {
                        _selectedEquipmentByTerritory[territory.EntityKey] = value;
                        territory.AssignedEquipmentCollection = new EntityComparableList<Equipment> { Items = value };

                        HighlightAssignedTerritory(territory);
                    }
                }

                OnPropertyChanged("SelectedEquipment");
            }
        }

        /// <summary>
        /// EquipmentList view model.
        /// </summary>
        public IEntityListViewModel<Equipment> EquipmentListViewModel
        {
            get { return _equipmentListViewModel; }
            set
            {
                if (_equipmentListViewModel != null)
                {
                    // Same handover as for the worker list, so only the current equipment list
                    // view model feeds the handlers below.
                    _equipmentListViewModel.EntitiesChanged -= OnEquipmentEntitiesChanged;
                    _equipmentListViewModel.SelectedItems.CollectionChanged -= OnEquipmentSelectedItemsChanged;
                }

                _equipmentListViewModel = value;
                _equipmentListViewModel.EntitiesChanged += OnEquipmentEntitiesChanged;
                _equipmentListViewModel.SelectedItems.CollectionChanged += OnEquipmentSelectedItemsChanged;
            }
        }

        /// <summary>
        /// Sets or gets the AutoAssignWorker member.
        /// </summary>
        public bool AutoAssignWorker
        {
            get { return _autoAssignWorker; }
            set
            {
                if (_autoAssignWorker == value)
                {
                    return;
                }

                _autoAssignWorker = value;
                OnPropertyChanged("AutoAssignWorker");

                // The two auto-assign options exclude each other: switching this on turns
                // AutoAssignEquipment off, so only one selection handler rewrites the other list
                // and a worker change cannot loop back through equipment into workers.
                if (_autoAssignWorker)
                {
                    AutoAssignEquipment = false;
                }
            }
        }

        /// <summary>
        /// Sets or gets the AutoAssignEquipment member.
        /// </summary>
        public bool AutoAssignEquipment
        {
            get { return _autoAssignEquipment; }
            set
            {
                if (_autoAssignEquipment == value)
                {
                    return;
                }

                _autoAssignEquipment = value;
                OnPropertyChanged("AutoAssignEquipment");

                if (_autoAssignEquipment)
                {
                    AutoAssignWorker = false;
                }
            }
        }

        /// <summary>
        /// Sets or gets the AutoAssignBuddy member.
        /// </summary>
        public bool AutoAssignBuddy
        {
            get { return _autoAssignBuddy; }
            set
            {
                if (_autoAssignBuddy == value)
                {
                    return;
                }

                // Independent of the other two options; OnEquipmentSelectedItemsChanged reads it
                // to add buddy equipment to the equipment selection.
                _autoAssignBuddy = value;
                OnPropertyChanged("AutoAssignBuddy");
            }
        }

        /// <summary>
        /// Command associated with Assign button.
        /// </summary>
        public ICommand AssignCommand { get; set; }

        /// <summary>
        /// Gets the territories associated with assigned entities.
        /// </summary>
        public ObservableCollection<Territory> AssignedTerritoryCollection { get; private set; }

        /// <summary>
        /// Gets the workers associated with tasks on assigned tareas.
        /// </summary>
        public ObservableCollection<Worker> AssignedWorkerCollection { get; private set; }

        /// <summary>
        /// Gets the equipment associated with tasks on assigned tareas.
        /// </summary>
        public ObservableCollection<Equipment> AssignedEquipmentCollection { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the territories.
        /// </summary>
        /// <param name="territories">The territories.</param>
        public void Populate(IEnumerable<Territory> territories)
        {
            // The existing collection is cleared and refilled, and then all three dictionaries are
            // rebuilt from the same sequence, which is therefore enumerated twice.
            TerritoryCollection.Clear();
            TerritoryCollection.AddRange(territories);

            PopulateTerritoriesInfo(territories);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Dispose logic.
        /// </summary>
        protected override void OnDispose()
        {
            // Unsubscribing first stops refreshed territories from reaching a dialog that is being
            // torn down.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Territory>>().Unsubscribe(OnTerritoriesUpdated);

            // Removes the assigned worker and equipment collections that the SelectedWorkers and
            // SelectedEquipment setters placed on the territory objects.
            foreach (var territory in TerritoryCollection)
            {
                territory.ClearAssignedWorkersCollection();
                territory.ClearAssignedEquipmentCollection();
            }

            // The three list view models are disposed here, so this dialog owns them once they are
            // assigned to it.
            TerritoryListViewModel.Dispose();
            WorkerListViewModel.Dispose();
            EquipmentListViewModel.Dispose();

            base.OnDispose();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Territory selected change event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event info</param>
        private void OnTerritoriesFocusItemChanged(object sender, EventArgs eventArgs)
        {
            // A null focused item clears SelectedTerritory, after which the getters return null
            // and the worker and equipment selections are emptied.
            SelectedTerritory = TerritoryListViewModel.FocusedItem;
        }

        /// <summary>
        /// EntitiesUpdated event handler.
        /// </summary>
        /// <param name="territories">The territories.</param>
        private void OnTerritoriesUpdated(List<Territory> territories)
        {
            foreach (var territory in territories)
            {
                // Hands the refreshed instance to SelectedTerritory; the dictionaries are keyed by
                // EntityKey and are not rebuilt, so pending identifier, worker and equipment
                // choices carry over to it.
                if (SelectedTerritory != null && SelectedTerritory.Equals(territory))
                {
                    SelectedTerritory = territory;
                }

                // IndexOf finds the entry equal to the update, and assigning that slot swaps in
                // the new instance, so both lists show the refreshed data; territories not held
                // here are ignored.
                int tIndex = TerritoryCollection.IndexOf(territory);
                if (tIndex >= 0)
                {
                    TerritoryCollection[tIndex] = territory;
                }

                int assignedTIndex = AssignedTerritoryCollection.IndexOf(territory);
                if (assignedTIndex >= 0)
                {
                    AssignedTerritoryCollection[assignedTIndex] = territory;
                }
            }
        }

        /// <summary>
        /// Workers list selection changed event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event info</param>
        private void OnWorkerEntitiesChanged(object sender, EventArgs eventArgs)
        {
            // When the worker list reloads its entities, its selection is rebuilt from the stored
            // workers of the focused territory.
            UpdateSelectedWorkers();
        }

        /// <summary>
        /// Workers Selected change event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event info</param>
        private void OnWorkerSelectedItemsChanged(object sender, EventArgs eventArgs)
        {
            // With AutoAssignEquipment on, the equipment selection is replaced by the equipment
            // referenced from each selected worker's EquipmentEntityKey. Example: workers W1 with
            // equipment key 5 and W2 with no key give a selection of just equipment 5, provided
            // the lookup finds it.
            if (AutoAssignEquipment)
            {
                EquipmentListViewModel.SelectedItems.Clear();

                var tempSelected = new List<Equipment>();

                foreach (var worker in WorkerListViewModel.SelectedItems)
                {
                    if (worker.EquipmentEntityKey.HasValue)
                    {
                        var equipment = EntityLookupTool.LookupEntityByKey<Equipment>(worker.EquipmentEntityKey.Value, false, false);
                        if (equipment != null)
                        {
                            tempSelected.Add(equipment);
                        }
                    }
                }

                EquipmentListViewModel.SelectedItems.AddRange(tempSelected, false);

                if (EquipmentListViewModel.SelectedItems.Any())
                {
                    SelectedEquipment = EquipmentListViewModel.SelectedItems.ToList();
                }
            }

            // An empty selection never overwrites the stored list, so the Clear calls in
            // UpdateSelectedWorkers and UpdateSelectedEquipment do not erase a territory's
            // assignments; ToList hands the setter a separate list rather than the live selection.
            if (WorkerListViewModel.SelectedItems.Any())
            {
                SelectedWorkers = WorkerListViewModel.SelectedItems.ToList();
            }
        }

        /// <summary>
        /// Equipment list selection changed event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event info</param>
        private void OnEquipmentEntitiesChanged(object sender, EventArgs eventArgs)
        {
            UpdateSelectedEquipment();
        }

        /// <summary>
        /// Equipments Selected change event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="eventArgs">event info</param>
        private void OnEquipmentSelectedItemsChanged(object sender, EventArgs eventArgs)
        {
            if (AutoAssignBuddy)
            {
                // The handler detaches itself while adding buddies, so each Add does not re-enter
                // it, and it iterates a ToList snapshot so the collection is not changed while it
                // is enumerated. Only buddies of items selected at entry are added: with A buddied
                // to B and B to C, selecting A adds B but not C.
                EquipmentListViewModel.SelectedItems.CollectionChanged -= OnEquipmentSelectedItemsChanged;

                foreach (var equipment in EquipmentListViewModel.SelectedItems.ToList())
                {
                    if (equipment.BuddyEquipmentEntityKey.HasValue)
                    {
                        var buddyEquipment = EntityLookupTool.LookupEntityByKey<Equipment>(equipment.BuddyEquipmentEntityKey.Value, false, false);
                        if (buddyEquipment != null && !EquipmentListViewModel.SelectedItems.Contains(buddyEquipment))
                        {
                            EquipmentListViewModel.SelectedItems.Add(buddyEquipment);
                        }
                    }
                }

                EquipmentListViewModel.SelectedItems.CollectionChanged += OnEquipmentSelectedItemsChanged;
            }

            // With AutoAssignWorker on, the worker selection becomes the preferred workers of the
            // selected equipment, including buddies that were just added above.
            if (AutoAssignWorker)
            {
                WorkerListViewModel.SelectedItems.Clear();

                var tempSelected = new List<Worker>();

                foreach (var equipment in EquipmentListViewModel.SelectedItems)
                {
                    if (equipment.PreferredWorkerEntityKey.HasValue)
                    {
                        var worker = EntityLookupTool.LookupEntityByKey<Worker>(equipment.PreferredWorkerEntityKey.Value, false, false);
                        if (worker != null)
                        {
                            tempSelected.Add(worker);
                        }
                    }
                }

                WorkerListViewModel.SelectedItems.AddRange(tempSelected, false);

                if (WorkerListViewModel.SelectedItems.Any())
                {
                    SelectedWorkers = WorkerListViewModel.SelectedItems.ToList();
                }
            }

            if (EquipmentListViewModel.SelectedItems.Any())
            {
                SelectedEquipment = EquipmentListViewModel.SelectedItems.ToList();
            }
        }

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Determines whether [is assign command can execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>
        /// 	<c>true</c> if [is assign command can execute] [the specified parameter]; otherwise, <c>false</c>.
        /// </returns>
        private bool AssignCanExecute(object parameter)
        {
            // Every populated territory is checked, not only the assigned ones, and the loop stops
            // at the first failure, so ValidationErrorString holds one message at a time.
            foreach (var territory in TerritoryCollection)
            {
                // The prefix uses the territory's saved Identifier, not the edited one; for a
                // territory T1 with three workers, the text becomes "T1 - " followed by the
                // too-many-workers message.
                var validationErrorPrefix = territory.Identifier + " - {0}";

                // The pending identifier from the dictionary is validated with the current UI
                // culture, so the result reflects the text the user typed.
                var validation = Territory.IdentifierValidator.Validate(_territoryIdentifiers[territory.EntityKey], CultureInfo.CurrentUICulture);
                if (!validation.IsValid)
                {
                    ValidationErrorString = validationErrorPrefix.Format(validation.ErrorContent.ToString());
                    return false;
                }

                // A territory with no equipment needs the region's default equipment type, which
                // GetUpdatedEquipment may add in that case; this check is skipped when there is no
                // current region context.
                if (!_selectedEquipmentByTerritory[territory.EntityKey].Any() && SingleRegionContext.Current != null
                    && SingleRegionContext.Current.Region.DefaultEquipmentType == null)
                {
                    ValidationErrorString = validationErrorPrefix.Format(ProjectResources.DefaultEquipmentTypeNeededMessage);
                    return false;
                }

                // Up to two workers are allowed per territory; a third one makes the command
                // unavailable.
                if (_selectedWorkersByTerritory[territory.EntityKey].Count() > 2)
                {
                    ValidationErrorString = validationErrorPrefix.Format(ProjectResources.ToManyWorkersAssignedMessage);
                    return false;
                }
            }

            // Clearing the message on success removes any error left by an earlier failing pass.
            ValidationErrorString = string.Empty;
            return true;
        }

        /// <summary>
        /// Assign to tarea command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void AssignExecute(object parameter)
        {
            var updatedTerritories = new List<Territory>();

            // Only territories the user changed are saved; each is deep copied, and the
            // identifier, worker and equipment changes are set on the copy, while the listed
            // instance's Identifier, Workers and Equipment are not assigned.
            foreach (var territory in AssignedTerritoryCollection)
            {
                var copy = territory.DeepCopy();

                copy.Identifier = _territoryIdentifiers[territory.EntityKey];
                copy.Workers = GetUpdatedWorkers(territory.Workers, _selectedWorkersByTerritory[territory.EntityKey]);
                copy.Equipment = GetUpdatedEquipment(territory.Equipment, _selectedEquipmentByTerritory[territory.EntityKey]);

                updatedTerritories.Add(copy);
            }

            // With nothing assigned the update is skipped and the dialog stays open; it also stays
            // open when the data service reports failure.
            if (updatedTerritories.Any()
              && _territoryDataService.Update(updatedTerritories))
            {
                Close.Execute(parameter);
            }
        }

        /// <summary>
        /// Updates the territory workers depending on the worker selection..
        /// </summary>
        /// <param name="territoryWorkers">The territory workers currently asociated with a territory.</param>
        /// <param name="workers">The workers selected for assignment.</param>
        /// <returns></returns>
        private TerritoryWorker[] GetUpdatedWorkers(TerritoryWorker[] territoryWorkers, List<Worker> workers)
        {
            var targetWorkers = new List<TerritoryWorker>();

            // An empty selection returns an empty array, so no Delete entries are produced and the
            // existing workers receive no action.
            if (workers.Any())
            {
                // For each territory worker determine the action type
                foreach (var worker in territoryWorkers)
                {
                    // Every existing entry starts as Delete, and the loop below turns kept workers
                    // into None. Example: existing workers 1 and 2 with selection [2, 3] give
                    // worker 1 Delete, worker 2 None with Index 0, and worker 3 Add with Index 1.
                    targetWorkers.Add(
                        new TerritoryWorker
                        {
                            Action = ActionType.Delete,
                            EntityKey = worker.EntityKey,
                            WorkerEntityKey = worker.WorkerEntityKey,
                        });
                }

                // Index records each worker's position in the selection, for kept and added
                // workers alike; the lookup matches on WorkerEntityKey, not on the entry's own
                // EntityKey.
                for (int i = 0; i < workers.Count; i++)
                {
                    long workerEntityKey = workers[i].EntityKey;
                    var target = targetWorkers.FirstOrDefault(x => x.WorkerEntityKey == workerEntityKey);
                    if (target == null)
                    {
                        targetWorkers.Add(new TerritoryWorker
                        {
                            Action = ActionType.Add,
                            Index = i,
                            WorkerEntityKey = workerEntityKey
                        });
                    }
                    else
                    {
                        target.Action = ActionType.None;
                        target.Index = i;
                    }
                }
            }

            return targetWorkers.ToArray();
        }

        /// <summary>
        /// Updates the territory equipment depending on the equipment selection..
        /// </summary>
        /// <param name="territoryEquipment">The territory equipment currently asociated with a territory.</param>
        /// <param name="equipments">The equipments selected for assignment.</param>
        /// <returns></returns>
        private TerritoryEquipmentBase[] GetUpdatedEquipment(TerritoryEquipmentBase[] territoryEquipment, List<Equipment> equipments)
        {
            // Existing entries are split by kind: TerritoryEquipment rows keep their equipment key
            // and TerritoryEquipmentType rows keep their type key, and both start as Delete.
            bool territoryEquipmentExist = equipments.Any();
            bool territoryEquipmentTypeExist = false;
            var targetEquipment = new List<TerritoryEquipmentBase>();
            {
                // For each territory equipment determine the action type
                foreach(var territoryEquipmentBase in territoryEquipment)
                {
                    var tEquipment = territoryEquipmentBase as TerritoryEquipment;
                    if (tEquipment != null)
                    {
                        targetEquipment.Add(
                            new TerritoryEquipment
                            {
                                Action = ActionType.Delete,
                                EntityKey = tEquipment.EntityKey,
                                EquipmentEntityKey = tEquipment.EquipmentEntityKey,
                            });
                    }
                    else
                    {
                        var tEquipmentType = territoryEquipmentBase as TerritoryEquipmentType;
                        if (tEquipmentType != null)
                        {
                            territoryEquipmentTypeExist = true;
                            targetEquipment.Add(
                                new TerritoryEquipmentType
                                {
                                    Action = ActionType.Delete,
                                    EntityKey = tEquipmentType.EntityKey,
                                    EquipmentTypeEntityKey = tEquipmentType.EquipmentTypeEntityKey,
                                });
                        }
                    }
                }

                // With no equipment selected and no type entry present, the region's default
                // equipment type is added; AssignCanExecute refuses an empty equipment list when
                // the current region has no default type.
                if (!territoryEquipmentExist && !territoryEquipmentTypeExist)
                {
                    targetEquipment.Add(
                        new TerritoryEquipmentType
                        {
                            Action = ActionType.Add,
                            EquipmentTypeEntityKey = SingleRegionContext.Current.Region.DefaultEquipmentType.EntityKey,
                        });
                }
                else if (!territoryEquipmentExist)
                {
                    // With no equipment selected but a type entry present, the first entry is kept
                    // with None when it is a type entry; when the first entry is a piece of
                    // equipment, every entry stays Delete.
                    var targetEquipmentType = targetEquipment.FirstOrDefault() as TerritoryEquipmentType;
                    if (targetEquipmentType != null)
                    {
                        targetEquipmentType.Action = ActionType.None;
                    }
                }
                else
                {
                    // When equipment is selected, each selection that matches an existing
                    // equipment row turns that row to None, and the others are added, while type
                    // entries stay Delete. Example: existing equipment 7 and type 2 with selection
                    // [7, 8] give 7 None, type 2 Delete and 8 Add.
                    foreach (var equipment in equipments)
                    {
                        var target = targetEquipment.FirstOrDefault(x =>
                        {
                            var equipmentBase = x as TerritoryEquipment;
                            return equipmentBase != null && equipmentBase.EquipmentEntityKey == equipment.EntityKey;
                        });

                        if (target == null)
                        {
                            targetEquipment.Add(
                                new TerritoryEquipment
                                {
                                    Action = ActionType.Add,
                                    EquipmentEntityKey = equipment.EntityKey
                                });
                        }
                        else
                        {
                            target.Action = ActionType.None;
                        }
                    }
                }
            }

            return targetEquipment.Cast<TerritoryEquipmentBase>().ToArray();
        }

        /// <summary>
        /// Resolve and update selected workers from TerritoryListViewModel.
        /// </summary>
        private void UpdateSelectedWorkers()
        {
            // Clearing first drops the previous territory's selection, and with no territory the
            // list ends up empty; the selection handler ignores the empty state, so the stored
            // assignments are kept.
            WorkerListViewModel.SelectedItems.Clear();

            if (SelectedTerritory != null)
            {
                WorkerListViewModel.SelectedItems.AddRange(SelectedWorkers, false);
                // Focus moves to the first stored worker, or to no item when the stored list is
                // empty.
                WorkerListViewModel.FocusedItem = SelectedWorkers.FirstOrDefault();
            }           
        }

        /// <summary>
        /// Resolve and update selected equipment from TerritoryListViewModel.
        /// </summary>
        private void UpdateSelectedEquipment()
        {
            EquipmentListViewModel.SelectedItems.Clear();

            if (SelectedTerritory != null)
            {
                EquipmentListViewModel.SelectedItems.AddRange(SelectedEquipment, false);
                EquipmentListViewModel.FocusedItem = SelectedEquipment.FirstOrDefault();
            }            
        }

        /// <summary>
        /// Populate lookups needed by territory bounded controls.
        /// </summary>
        /// <param name="territories">territories used for populate process</param>
        private void PopulateTerritoriesInfo(IEnumerable<Territory> territories)
        {
            // New dictionaries replace the old ones on every Populate, so entries of territories
            // no longer shown are dropped; Dictionary.Add throws when two territories share an
            // EntityKey.
            _selectedEquipmentByTerritory = new Dictionary<long, List<Equipment>>();
            _selectedWorkersByTerritory = new Dictionary<long, List<Worker>>();
            _territoryIdentifiers = new Dictionary<long, string>();

            foreach (var territory in territories)
            {
                // Each territory starts from its current equipment, workers and identifier, so an
                // untouched territory validates and displays its existing state.
                _selectedEquipmentByTerritory.Add(territory.EntityKey, territory.EquipmentCollection.Items);
                _selectedWorkersByTerritory.Add(territory.EntityKey, territory.WorkersCollection.Items);
                _territoryIdentifiers.Add(territory.EntityKey, territory.Identifier);
            }
        }

        /// <summary>
        /// Highlight assigned territory.
        /// </summary>
        /// <param name="territory">A reference to the assigned territory.</param>
        private void HighlightAssignedTerritory(Territory territory)
        {
            // Marks the territory for saving; AssignExecute builds one copy for each entry in this
            // collection.
            AssignedTerritoryCollection.AddIfUnique(territory);
        }

        #endregion
    }
}
