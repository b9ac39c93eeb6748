/*
 * A dialog view model that edits an EntityViewConfiguration<T> by copying its displayed and hidden
 * columns, filter expressions and sorting details into child view models, then writing them back
 * on save. Assigning ViewConfiguration is the entry point: it wires collection-change handlers,
 * builds one sort row per sorting detail, captures the keys used when sharing is toggled, and
 * sorts the primary enterprise views into assigned and unassigned lists. Sort rows share one list
 * of still-available sortable columns, which UpdateAvailableSortingMethods rebuilds whenever
 * displayed columns or sort choices change. Saving copies the edits back, detaches handlers and
 * closes. Permissions and IsEnterpriseDefault gate saving and enterprise view assignment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// A generalized view model for managing an <see cref="EntityViewConfiguration"/> object.
    /// </summary>
    /// <seealso cref="BaseDialogViewModel" />
    /// <seealso cref="IEntityViewConfigurationViewModel" />
    public class EntityViewConfigurationViewModel<T> : BaseDialogViewModel, IEntityViewConfigurationViewModel<T>
    {
        #region Fields

        /// <summary>
        /// Resolves a new ISortDetailViewModel for each sort row created in CreateSortPropertyView.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Stays null until the ViewConfiguration setter runs. Most properties and validation
        /// dereference it, so that setter must run before they are read.
        /// </summary>
        private EntityViewConfiguration<T> _viewConfiguration;

        /// <summary>
        /// One row per sorting detail. The order here becomes the order of
        /// ViewConfiguration.SortingDetails when the dialog is saved.
        /// </summary>
        private ObservableCollection<ISortDetailViewModel> _sortingViewModels = new ObservableCollection<ISortDetailViewModel>();

        /// <summary>
        /// Holds the sortable properties of the displayed columns that no sort row has chosen yet.
        /// UpdateAvailableSortingMethods replaces it as a whole and hands the same instance to
        /// every row as its ColumnsList.
        /// </summary>
        private ObservableCollection<EntityPropertyDescriptor> _availableSortProperties = new ObservableCollection<EntityPropertyDescriptor>();

        private ICustomLogger _logger;

        private IUserMessageService _userMessageService;

        /// <summary>
        /// The configuration's key as it was when assigned. ViewConfigurationIsShared restores it
        /// when sharing is turned off.
        /// </summary>
        private Guid _originalKey;

        /// <summary>
        /// The key the configuration uses while shared. It is computed once in the
        /// ViewConfiguration setter.
        /// </summary>
        private Guid _sharedKey;
        
        /// <summary>
        /// Holds the configuration's CannedOverrideKey, or its original key when it has none. It is
        /// written back when sharing is switched on, and for the "Not Geocoded" configuration also
        /// when sharing is switched off.
        /// </summary>
        private Guid _cannedOverrideKey;

        /// <summary>
        /// Holds the assigned and unassigned primary enterprise views. Before it assigns one, it
        /// calls back into CanAssignEntity.
        /// </summary>
        private IEntityChildrenViewModel<ClientSharedPreference> _primaryEnterpriseViewChildrenViewModel;

        private ServerPersistableDataService _serverPersistableDataService;

        /// <summary>
        /// Backs the warning set by CanAssignEntity when a primary enterprise view is already tied
        /// to another shared configuration.
        /// </summary>
        private string _validationInfoCannotAddAnEnterpriseViewString;
        
        /// <summary>
        /// Backs IsEnterpriseDefault. The setter also writes the value into
        /// ViewConfiguration.IsEnterpriseDefault.
        /// </summary>
        private bool _isEnterpriseDefault;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityViewConfigurationViewModel"/> class. 
        /// </summary>
        public EntityViewConfigurationViewModel(IUnityContainer container, ICustomLogger logger,
                                                IUserMessageService userMessageService,
                                                ITitleViewModel titleInfo,
                                                IExpressionsViewModel<T> expressionsViewModel,
                                                IDisplayColumnsViewModel displayColumnsViewModel,
                                                IEntityChildrenViewModel<ClientSharedPreference> primaryEnterpriseViewChildrenViewModel,
                                                ServerPersistableDataService serverPersistableDataService
                                                )
            : base(titleInfo)
        {
            _container = container;
            _logger = logger;
            // Names the logger after the runtime type, so a derived class logs under its own name.
            _logger.SetLoggerName(GetType());
            _userMessageService = userMessageService;
            
            // The dialog title is fixed here, whatever title the injected title view model
            // carried.
            titleInfo.Title = ProjectResources.ViewConfigurationTitle;

            // Both child view models must be set here, because the ViewConfiguration setter uses
            // them immediately.
            ExpressionsViewModel = expressionsViewModel;
            DisplayColumnsViewModel = displayColumnsViewModel;

            // Registers the columns editor as a child of the base dialog. Expression changes are
            // forwarded as a change of ExpressionsViewModel.
            AddChild((IEditableViewModel)DisplayColumnsViewModel);
            ((INotifyPropertyChanged)ExpressionsViewModel).PropertyChanged += ExpressionViewModel_PropertyChanged;

            // The add-sort command is enabled only while NewSortCanExecute finds at least one
            // sortable column left.
            NewSortCommand = new DelegateCommandEx(NewSortExecute, NewSortCanExecute, _logger, true);
            // Saving is enabled only while CanSaveCommandExecute holds.
            SaveCommand = new DelegateCommandEx<Object>(SaveCommandExecute, CanSaveCommandExecute, _logger, true);
            _serverPersistableDataService = serverPersistableDataService;

            _primaryEnterpriseViewChildrenViewModel = primaryEnterpriseViewChildrenViewModel;
            // Makes the children view model ask CanAssignEntity before it moves an enterprise view
            // into the assigned list.
            _primaryEnterpriseViewChildrenViewModel.CanAssignEntity = CanAssignEntity;
            // Registers the enterprise view editor as a child of the base dialog as well.
            AddChild((IEditableViewModel) _primaryEnterpriseViewChildrenViewModel);
        }

        #endregion

        #region IEditableViewModel Methods


        /// <summary>
        /// Fires the event to request the view to close.
        /// </summary>
        /// <param name="o">The o.</param>
        protected override void FireRequestClose(Object o)
        {
            // The prompt is reached only if the user can manage enterprise views, the
            // configuration is not enterprise default, or nothing changed. For example, with
            // CanManageEnterpriseView false, IsEnterpriseDefault true and unsaved changes present,
            // the condition is false and the dialog closes without asking.
            if (CanManageEnterpriseView || !(IsEnterpriseDefault) || (!HasUnsavedChanges))
            {
                // Answering No cancels the close. Yes, or no unsaved changes, falls through to the
                // base close.
                if (HasUnsavedChanges &&
                    _userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage, "",
                        MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                    return;
            }
            base.FireRequestClose(o);
        }
        /// <summary>
        /// Executes the SaveCommand.
        /// </summary>
        /// <param name="o">The o.</param>
        protected virtual void SaveCommandExecute(Object o)
        {
            // Without enterprise permission, an enterprise-default configuration cannot be saved.
            // The message is shown and the dialog stays open.
            if (!CanManageEnterpriseView && IsEnterpriseDefault)
            {
                ValidationInfoString = ProjectResources.ViewConfigurationMessageNotAuthorizedToEditEntity;
                return;
            } 

            // The Identifier always follows the edited Name when saving.
            ViewConfiguration.Identifier = ViewConfiguration.Name;

            // Each model collection is cleared and refilled from its editor, so rows removed in
            // the dialog also disappear from the model.
            ViewConfiguration.Expressions.Clear();
            foreach (var currentExpression in ExpressionsViewModel.Expressions)
                ViewConfiguration.Expressions.Add(currentExpression);

            ViewConfiguration.ColumnsToDisplay.Clear();
            foreach (var column in DisplayColumnsViewModel.ColumnsToDisplay)
                ViewConfiguration.ColumnsToDisplay.Add(column);

            ViewConfiguration.ColumnsToHide.Clear();
            foreach (var column in DisplayColumnsViewModel.ColumnsToHide)
                ViewConfiguration.ColumnsToHide.Add(column);

            // Sorting details are rebuilt in row order. New and deleted rows reach the model only
            // here, because the row handlers do not touch SortingDetails.
            ViewConfiguration.SortingDetails.Clear();
            foreach (var sortDetailViewModel in _sortingViewModels)
                ViewConfiguration.SortingDetails.Add(sortDetailViewModel.SortingDetailProperty);

            // Lets the caller tell a save from a cancel after the dialog closes.
            IsConfigurationSaved = true;

            // Handlers are detached only after the copy. During the copy,
            // SortingDetails_CollectionChanged still fires, but it finds every added detail
            // already owned by a row, so it creates no new rows.
            ViewConfiguration.SortingDetails.CollectionChanged -= SortingDetails_CollectionChanged;
            ((INotifyPropertyChanged)ExpressionsViewModel).PropertyChanged -= ExpressionViewModel_PropertyChanged;

            // Enterprise view assignments are written to the model only for a shared,
            // enterprise-default configuration. ToList stores snapshots rather than the live
            // editor collections.
            if ((PrimaryEnterpriseViewChildrenViewModel != null) && (ViewConfiguration != null) && ViewConfigurationIsShared && IsEnterpriseDefault)
            {
                ViewConfiguration.AssignedPrimaryEnterpriseViews = PrimaryEnterpriseViewChildrenViewModel.AssignedEntities.ToList();
                ViewConfiguration.UnassignedPrimaryEnterpriseViews = PrimaryEnterpriseViewChildrenViewModel.UnassignedEntities.ToList();
            }
            // Closes through the base class directly, so the unsaved-changes prompt in the
            // override is skipped after a save.
            base.FireRequestClose(o);
        }

        /// <summary>
        /// Returns false, and sets the warning, when the candidate enterprise view already lists
        /// the key of some other shared configuration.
        /// </summary>
        private bool CanAssignEntity(ClientSharedPreference currentPEV)
        {
            // A configuration without a DomainInstance has no key yet, so any match with a shared
            // configuration blocks the assignment.
            if ((ViewConfiguration.DomainInstance)==null)
            {
                // An enterprise view without a key list has nothing to conflict with, so it can be
                // assigned.
                if (currentPEV.PrimaryEnterpriseViewEntityKeys!=null)
                {
                    // The shared configurations are fetched once and reused for every key in the
                    // loop.
                    var viewConfigs = this._serverPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration<T>>();
                    foreach (var ek in currentPEV.PrimaryEnterpriseViewEntityKeys)
                    {
                        // The first key found among the shared configurations produces the
                        // warning, naming that configuration's Identifier.
                        if ((viewConfigs.Where(v => v.DomainInstance.EntityKey == ek).FirstOrDefault()) != null)
                        {
                            ValidationInfoCannotAddAnEnterpriseViewString = string.Format(
                                ProjectResources.PrimaryEnterpriseViewCannotBeAssignedWarningMessage,
                                viewConfigs.Where(v => v.DomainInstance.EntityKey == ek).FirstOrDefault().Identifier);
                            return false;
                        }
                    }
                }
                return true;
            }
            // Gathers the entity keys of all shared configurations. In this branch, a match with
            // this configuration's own key is allowed.
            var shareViewConfigEntityKeys =
                _serverPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration<T>>()
                                             .Select(vc => vc.DomainInstance.EntityKey);

            foreach (var viewConfigurationEntityKey in currentPEV.PrimaryEnterpriseViewEntityKeys)
            {
                // For example, with the view's keys {A, C}, this configuration's key A, and shared
                // keys {A, C}: A is skipped as its own, C blocks, and the result is false.
                if (shareViewConfigEntityKeys.Contains(viewConfigurationEntityKey) &&
                    (viewConfigurationEntityKey != ViewConfiguration.DomainInstance.EntityKey))
                {
                    // Looks up the Identifier of the configuration owning the conflicting key, for
                    // the warning text.
                    var otherViewConfigurationName =
                        _serverPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration>()
                                                     .Where(
                                                         vc =>
                                                         vc.DomainInstance.EntityKey == viewConfigurationEntityKey).
                                                     FirstOrDefault().Identifier;

                    ValidationInfoCannotAddAnEnterpriseViewString = string.Format(
                        ProjectResources.PrimaryEnterpriseViewCannotBeAssignedWarningMessage,
                        otherViewConfigurationName);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the enterprise view editor. For a shared configuration that has a DomainInstance,
        /// each view goes to the assigned list if its key list contains this configuration's key,
        /// otherwise to the unassigned list.
        /// </summary>
        private void SetPrimaryEnterpriseViewsToControl(List<ClientSharedPreference> primaryEnterpriseViews)
        {
            if (ViewConfiguration != null && ViewConfiguration?.DomainInstance != null &&
                ViewConfiguration.IsShared && primaryEnterpriseViews != null)
            {
                foreach (var clientSharedPreference in primaryEnterpriseViews)
                {
                    if (clientSharedPreference.PrimaryEnterpriseViewEntityKeys.Contains(
                            ViewConfiguration.DomainInstance.EntityKey))
                    {
                        PrimaryEnterpriseViewChildrenViewModel.AssignedEntities.Add(clientSharedPreference);
                    }
                    else
                    {
                        PrimaryEnterpriseViewChildrenViewModel.UnassignedEntities.Add(clientSharedPreference);
                    }
                }
            }
            else
            {
                // In every other case, for example a new or unshared configuration, all views
                // start out unassigned.
                PrimaryEnterpriseViewChildrenViewModel.UnassignedEntities.AddRange(primaryEnterpriseViews, false);
            }
        }


        #endregion

        #region Other Methods

        /// <summary>
        /// Creates a sort row. With no index, or an index at or past the end, the row is appended.
        /// For example, index 5 with 3 rows appends as the fourth row.
        /// </summary>
        private ISortDetailViewModel CreateSortPropertyView(SortingDetail sortingDetail, int? index)
        {
            var viewModel = _container.Resolve<ISortDetailViewModel>();

            if (!index.HasValue || (index.Value >= SortDetailViewModels.Count))
                SortDetailViewModels.Add(viewModel);
            else
                SortDetailViewModels.Insert(index.Value, viewModel);

            // The available list is rebuilt before the new row has a detail. Its ColumnsList is
            // assigned here along with every other row's.
            UpdateAvailableSortingMethods();

            // Handlers are attached before SortingDetailProperty is set, so any change event that
            // assignment raises already reaches this class.
            viewModel.SelectedColumnChanged += SortPropertyViewModel_SelectedPropertyChanged;
            viewModel.SortingDetailDirectionChanged += SortPropertyViewModel_SelectedSortDirectionChanged;
            viewModel.Delete += SortPropertyViewModel_Delete;
            viewModel.AddNewSortDetail += SortPropertyViewModel_AddNewSortDetail;
            viewModel.SortingDetailProperty = sortingDetail;

            return viewModel;
        }

        private void NewSortExecute()
        {
            // The new empty detail lives only in the row until save copies it into
            // ViewConfiguration.SortingDetails.
            var newSortingDetail = new SortingDetail();
            CreateSortPropertyView(newSortingDetail, null);
            UpdateAvailableSortingMethods();
        }

        private bool NewSortCanExecute()
        {
            // False once every sortable displayed column is already chosen by a sort row, or none
            // is sortable.
            return (_availableSortProperties.Count > 0);
        }
        
        private bool CanSaveCommandExecute(Object o)
        {
            // A save needs passing validation and, for enterprise defaults, an assigned primary
            // view. A shared configuration can be saved even without unsaved changes.
            return (IsValid && (HasAssignedPrimaryView) && ((HasUnsavedChanges) || ViewConfigurationIsShared));
        }

        private void SortPropertyViewModel_SelectedPropertyChanged(Object sender, EventArgs e)
        {
            // A row picked a different column, so the old one becomes available again and the new
            // one is withdrawn from the other rows.
            UpdateAvailableSortingMethods();
        }

        private void SortPropertyViewModel_SelectedSortDirectionChanged(Object sender, EventArgs e)
        {
            // Only a change notification on the row collection is raised, so bindings showing the
            // sort order refresh.
            OnPropertyChanged("SortDetailViewModels");
        }

        private void SortPropertyViewModel_Delete(Object sender, EventArgs e)
        {
            // Removing the row returns its column to the available list. The model's
            // SortingDetails is only rewritten on save.
            var viewModel = sender as ISortDetailViewModel;
            SortDetailViewModels.Remove(viewModel);
            UpdateAvailableSortingMethods();
        }

        private void SortPropertyViewModel_AddNewSortDetail(Object sender, EventArgs e)
        {
            var viewModel = sender as ISortDetailViewModel;
            // The new row goes right after the sender. For example, a sender at position 1 gives
            // index 2. A sender not in the list gives IndexOf -1, so the row is inserted at 0.
            var index = SortDetailViewModels.IndexOf(viewModel) + 1;
            var newSortingDetail = new SortingDetail();
            CreateSortPropertyView(newSortingDetail, index);
        }

        private void ColumnsToDisplay_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            // Changes to the displayed columns change which columns can be sorted.
            UpdateAvailableSortingMethods();
            OnPropertyChanged("ViewConfiguration");
        }

        /// <summary>
        /// Sort rows whose column was removed from display are dropped, both as rows and from the
        /// model's SortingDetails.
        /// </summary>
        private void ColumnsToDisplay_DisplayedColumnsRemoved(Object sender, NotifyCollectionChangedEventArgs e)
        {
            if ((e.Action == NotifyCollectionChangedAction.Remove) && (e.OldItems != null))
            {
                // ToArray takes a snapshot, because removing from SortDetailViewModels while
                // enumerating the live Where query would throw.
                var columnsRemoved = e.OldItems.Cast<ColumnAttributes>();
                foreach (
                    var vm in SortDetailViewModels.Where(vm => columnsRemoved.Any(c => c.Identifier == vm.SelectedColumn.Identifier)).ToArray())
                {
                    SortDetailViewModels.Remove(vm);
                    ViewConfiguration.SortingDetails.Remove(vm.SortingDetailProperty);
                    OnPropertyChanged("ContainsSortingDetails");
                }
            }
        }

        /// <summary>
        /// Keeps the hidden columns ordered by title by replacing the collection after every change
        /// to it.
        /// </summary>
        private void ColumnsNotDisplayed_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            // The handler moves from the old collection to the new one, so the replacement stays
            // watched and the discarded collection holds no subscription.
            DisplayColumnsViewModel.ColumnsToHide.CollectionChanged -= ColumnsNotDisplayed_CollectionChanged;
            DisplayColumnsViewModel.ColumnsToHide =
                new ObservableCollection<ColumnAttributes>(
                    DisplayColumnsViewModel.ColumnsToHide.OrderBy(c => c.PropertyDescriptor.Title));
            DisplayColumnsViewModel.ColumnsToHide.CollectionChanged += ColumnsNotDisplayed_CollectionChanged;
            OnPropertyChanged("ViewConfiguration");
        }



        /// <summary>
        /// Creates a row, appended at the end, for each model sorting detail that has no row yet.
        /// Details removed from the model keep their rows.
        /// </summary>
        private void SortingDetails_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var sortDetail in ViewConfiguration.SortingDetails)
            {
                var found = false;
                foreach (var vm in SortDetailViewModels)
                    if (vm.SortingDetailProperty == sortDetail)
                    {
                        found = true;
                        break;
                    }
                if (!found)
                    CreateSortPropertyView(sortDetail, null);
            }
        }

        private void ExpressionViewModel_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Forwards any expression change as a change of ExpressionsViewModel.
            OnPropertyChanged("ExpressionsViewModel");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the configuration.
        /// </summary>
        /// <value>The name of the configuration.</value>
        public string ViewConfigurationName
        {
            // Reads through ViewConfiguration, so it must be set first. The setter raises a
            // notification only when the name actually changes.
            get { return ViewConfiguration.Name; }
            set
            {
                if (ViewConfiguration.Name != value)
                {
                    ViewConfiguration.Name = value;
                    OnPropertyChanged("ViewConfigurationName");
                }
            }
        }

        /// <summary>
        /// Represents a strategy of criteria to use in a searching the attached entity collection.
        /// </summary>
        public virtual EntityViewConfiguration<T> ViewConfiguration
        {
            get { return _viewConfiguration; }
            set
            {
                // Assigning a configuration performs the full setup of the dialog. The value must
                // be non-null, since it is dereferenced immediately.
                _viewConfiguration = value;
                ViewConfiguration.SortingDetails.CollectionChanged += SortingDetails_CollectionChanged;

                // The editors work on copies. The model's column collections stay unchanged until
                // save writes them back.
                DisplayColumnsViewModel.ColumnsToDisplay = new ObservableCollection<ColumnAttributes>(ViewConfiguration.ColumnsToDisplay);
                DisplayColumnsViewModel.ColumnsToHide =
                    new ObservableCollection<ColumnAttributes>(
                        ViewConfiguration.ColumnsToHide.OrderBy(c => c.PropertyDescriptor.Title));
                DisplayColumnsViewModel.ColumnsToHide.CollectionChanged += ColumnsNotDisplayed_CollectionChanged;
                DisplayColumnsViewModel.ColumnsToDisplay.CollectionChanged += ColumnsToDisplay_CollectionChanged;
                DisplayColumnsViewModel.DisplayedColumnsRemoved += ColumnsToDisplay_DisplayedColumnsRemoved;
                UpdateAvailableSortingMethods();

                // The container mapping name is passed on only when editing Stop entities.
                if (typeof(T) == typeof(Stop))
                {
                    ExpressionsViewModel.ContainerMappingName = ViewConfiguration.ContainerMappingName;
                }
                // ToArray gives the expression editor a snapshot, and save copies the edited
                // expressions back.
                ExpressionsViewModel.Expressions = ViewConfiguration.Expressions.ToArray();

                // One row per existing sorting detail, in model order. This adds no details, so
                // the handler attached above does not fire.
                foreach (var sort in ViewConfiguration.SortingDetails)
                    CreateSortPropertyView(sort, null);

                _originalKey = ViewConfiguration.Key;
                // A configuration already shared, or not a default one, keeps its key when shared.
                // A default unshared configuration gets a fresh Guid, so sharing it yields a
                // separate key.
                _sharedKey = ViewConfiguration.IsShared || !(ViewConfiguration.IsDefault)
                                 ? ViewConfiguration.Key
                                 : Guid.NewGuid();
                _cannedOverrideKey = ViewConfiguration.CannedOverrideKey ?? _originalKey;

                // All primary enterprise views are fetched, and SetPrimaryEnterpriseViewsToControl
                // splits them into assigned and unassigned.
                var allPrimaryEnterpriseViews = this._serverPersistableDataService.RetrievedSharedPersistableDataInClientSharedPreferenceFormat<PrimaryEnterpriseView>(null);
                SetPrimaryEnterpriseViewsToControl(allPrimaryEnterpriseViews);

                // The model's enterprise-default flag is kept only with the advanced security
                // feature, at least one assigned view and a DomainInstance. Otherwise it is set to
                // false, and the IsEnterpriseDefault setter writes that false back into the model.
                if (PurchasedFeatureAdvancedUserSecurity && PrimaryEnterpriseViewChildrenViewModel.AssignedEntities != null &&
                    PrimaryEnterpriseViewChildrenViewModel.AssignedEntities.Count > 0)
                {
                    if (_viewConfiguration.DomainInstance != null)
                        IsEnterpriseDefault = value.IsEnterpriseDefault;
                    else
                        IsEnterpriseDefault = false;
                }
                else
                {
                    IsEnterpriseDefault = false;
                }
                // Runs after IsEnterpriseDefault, which may already have forced IsShared to true.
                // The setter also switches Key between the original and shared keys.
                ViewConfigurationIsShared = value.IsShared;
                OnPropertyChanged("ViewConfiguration");
                OnPropertyChanged("ViewConfigurationName");
                OnPropertyChanged("AllowIdentifierEdit");
                OnPropertyChanged("IsEnterpriseDefault");
                OnPropertyChanged("CanManageEnterpriseView");
                // Cleared last, after all the setup writes above, so a freshly loaded
                // configuration starts out unchanged.
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// For example, with displayed columns Name and City (both sortable) and Notes (not
        /// sortable), and one row on City, the available list is {Name}.
        /// </summary>
        private void UpdateAvailableSortingMethods()
        {
            if (DisplayColumnsViewModel.ColumnsToDisplay != null)
            {
                // A new collection is built each time, and every row receives that same instance.
                _availableSortProperties = new ObservableCollection<EntityPropertyDescriptor>();

                foreach (var column in DisplayColumnsViewModel.ColumnsToDisplay)
                    if ((column.PropertyDescriptor != null) && column.PropertyDescriptor.AllowSorting)
                        _availableSortProperties.Add(column.PropertyDescriptor);

                // Removes each row's chosen column, so no column can appear in two rows.
                foreach (var vm in SortDetailViewModels)
                    _availableSortProperties.Remove(vm.SelectedColumn);

                foreach (var sortDetail in SortDetailViewModels)
                    sortDetail.ColumnsList = _availableSortProperties;
            }

            // Raised even when ColumnsToDisplay is null, because the row count may have changed.
            OnPropertyChanged("ContainsSortingDetails");
        }

        /// <summary>
        /// Command for the add button.
        /// </summary>
        public ICommand NewSortCommand { get; private set; }

        /// <summary>
        /// Command to save the view configuration.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// A collection view model for the list of sort criteria.
        /// </summary>
        public ObservableCollection<ISortDetailViewModel> SortDetailViewModels
        {
            // The setter is private, so the collection instance never changes from outside.
            get { return _sortingViewModels; }
            private set { _sortingViewModels = value; }
        }

        /// <summary>
        /// Gets or sets the names of the other configurations that we need to make sure we don't collide with.
        /// </summary>
        public List<string> RestrictedNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is configuration saved.
        /// </summary>
        /// <value><c>true</c> if this instance is configuration saved; otherwise, <c>false</c>.</value>
        public bool IsConfigurationSaved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is name required.
        /// </summary>
        /// <value><c>true</c> if this instance is name required; otherwise, <c>false</c>.</value>
        public bool IsNameRequired { get; set; }

        /// <summary>
        /// Gets a value indicating whether [allow shared edit].
        /// </summary>
        /// <value><c>true</c> if [allow shared edit]; otherwise, <c>false</c>.</value>
        public bool AllowSharedEdit
        {
            // Reads the current user's permission on every call. It is not cached.
            get { return UserPermissions.Current.HasPermission(Permission.ManageSharedViewConfig); }
        }

        /// <summary>
        /// Gets a value indicating whether we will be showing the sort panel in the UI.
        /// </summary>
        public bool ContainsSortingDetails
        {
            // True when at least one sort row exists, which decides whether the sort panel shows.
            get { return SortDetailViewModels.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether [allow identifier edit].
        /// </summary>
        /// <value><c>true</c> if [allow identifier edit]; otherwise, <c>false</c>.</value>
        public bool AllowIdentifierEdit
        {
            // Default configurations cannot have their identifier edited.
            get { return !ViewConfiguration.IsDefault; }
        }

        /// <summary>
        /// Gets the expression view model.
        /// </summary>
        public IExpressionsViewModel<T> ExpressionsViewModel { get; set; }

        /// <summary>
        /// Gets the display columns view model.
        /// </summary>
        public IDisplayColumnsViewModel DisplayColumnsViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the view configuration is shared.
        /// </summary>
        public bool ViewConfigurationIsShared
        {
            // Reads and writes the model's IsShared directly.
            get { return ViewConfiguration.IsShared; }
            set
            {
                // Turning sharing off restores the original key. The canned override key is kept
                // only for the configuration named "Not Geocoded" and cleared for every other one.
                ViewConfiguration.IsShared = value;
                if (!value)
                {
                    ViewConfiguration.Key = _originalKey;
                    if (ViewConfiguration.Name == "Not Geocoded")
                    {
                        ViewConfiguration.CannedOverrideKey = _cannedOverrideKey;
                    }
                    else
                    {
                        ViewConfiguration.CannedOverrideKey = null;
                    }
                }
                else
                {
                    // Turning sharing on switches to the shared key and restores the canned
                    // override key.
                    ViewConfiguration.Key = _sharedKey;
                    ViewConfiguration.CannedOverrideKey = _cannedOverrideKey;
                }
                // Assigning any value only raises a change notification, because that property's
                // value is computed.
                PrimaryEnterpriseViewsAssignments = value;
                OnPropertyChanged("ViewConfigurationIsShared");
            }
        }

        /// <summary>
        /// Determines if this configuration is one of the canned configurations
        /// </summary>
        /// <returns>The current IsDefault state of the viewconfiguration</returns>
        public Boolean IsCannedViewConfiguration
        {
            // A default (canned) configuration is one that CanManageEnterpriseView excludes.
            get { return ViewConfiguration.IsDefault; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enterprise default.
        /// </summary>
        /// <value><c>true</c> if this instance is enterprise default; otherwise, <c>false</c>.</value>
        public bool IsEnterpriseDefault
        {
            get { return _isEnterpriseDefault; }
            set 
            {
                // True forces the configuration to be shared and locks the sharing toggle. False
                // unlocks the toggle but leaves IsShared as it was.
                ViewConfiguration.IsEnterpriseDefault = value;
                _isEnterpriseDefault = value;
                if (value)
                {
                    ViewConfigurationIsShared = value;
                    IsSharedEnabled = false;
                    OnPropertyChanged("IsSharedEnabled");
                }
                else
                {
                    IsSharedEnabled = true;
                    OnPropertyChanged("IsSharedEnabled");
                }
                PrimaryEnterpriseViewsAssignments = value;
            }
        }


        /// <summary>
        /// A plain auto property. Its change notifications are raised by the IsEnterpriseDefault
        /// setter.
        /// </summary>
        public Boolean IsSharedEnabled { get; set; }

        public IEntityChildrenViewModel<ClientSharedPreference> PrimaryEnterpriseViewChildrenViewModel
        {
            get { return _primaryEnterpriseViewChildrenViewModel; }
            set 
            {
                // A notification is raised only when a different instance is assigned.
                if (_primaryEnterpriseViewChildrenViewModel != value)
                {
                    _primaryEnterpriseViewChildrenViewModel = value;
                    OnPropertyChanged("PrimaryEnterpriseViewChildrenViewModel");
                }    
            }
        }

        /// <summary>
        /// True when the purchased features include AdvancedSecurity.
        /// </summary>
        public Boolean PurchasedFeatureAdvancedUserSecurity
        {
            get 
            {
                return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AdvancedSecurity);
            }
        }

        public Boolean ShowPurchasableFeaturesShowTab
        {
            get
            {
                // The tab shows when purchasable features are shown in general, or when advanced
                // security is owned.
                return PurchasableFeatureSettings.ShowPurchasableFeatures || PurchasedFeatureAdvancedUserSecurity;
            }
        }

        /// <summary>
        /// Always true for configurations that are not enterprise defaults. For an enterprise
        /// default, true only with at least one assigned view.
        /// </summary>
        public Boolean HasAssignedPrimaryView
        {
            get
            {
                if (!(this.IsEnterpriseDefault))
                {
                    return true;
                }
                // This getter has a side effect: an enterprise default with no assigned view sets
                // a validation error, unless another warning or info message is already showing.
                if (_primaryEnterpriseViewChildrenViewModel.AssignedEntities.Count == 0 &&
                    string.IsNullOrEmpty(this.ValidationInfoCannotAddAnEnterpriseViewString) &&
                    string.IsNullOrEmpty(this.ValidationInfoString))
                {
                    this.ValidationErrorString = ProjectResources.ViewConfigurationHasAssignedPrimaryViewValidationMessage;
                }
                
                return _primaryEnterpriseViewChildrenViewModel.AssignedEntities.Count > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the primary enterprise view assignments are available;
        /// setting it raises the change notification.
        /// </summary>
        public Boolean PrimaryEnterpriseViewsAssignments
        {
            // Requires a shared configuration and manage permission. With advanced security it
            // also requires enterprise default, for example shared and manageable but not
            // enterprise default gives false.
            get
            {
                return (ViewConfigurationIsShared && (PurchasedFeatureAdvancedUserSecurity ? IsEnterpriseDefault : true) && CanManageEnterpriseView);
            }
            set
            {
                OnPropertyChanged("PrimaryEnterpriseViewsAssignments");
            }
        }

        public string ValidationInfoCannotAddAnEnterpriseViewString
        {
            get
            {
                return _validationInfoCannotAddAnEnterpriseViewString;
            }
            set
            {
                // A notification is raised only when the text actually changes.
                if (_validationInfoCannotAddAnEnterpriseViewString != value)
                {
                    _validationInfoCannotAddAnEnterpriseViewString = value;
                    OnPropertyChanged("ValidationInfoCannotAddAnEnterpriseViewString");
                }
            }
        }

        /// <summary>
        /// Property to define Manage Enterprise View is checked or not.
        /// </summary>
        public Boolean CanManageEnterpriseView
        {
            // Needs both the enterprise view and the shared configuration permissions, and a
            // configuration that is not canned.
            get
            {
                return UserPermissions.Current.HasPermission(Permission.AllowEnterpriseViewCommandCenter) &&
                    UserPermissions.Current.HasPermission(Permission.ManageSharedViewConfig) && !IsCannedViewConfiguration;
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// When implemented in a derived class, performs the additional validation unique to the derived class
        /// </summary>
        /// <returns>Returns a ValidationResult that includes property and error information</returns>
        public override ValidationResult Validate()
        {
            // The checks run in order and the first failure is returned. The name's required flag
            // follows IsNameRequired.
            var nameValidator = EntityViewConfiguration.NameValidator;
            nameValidator.Required = IsNameRequired;
            var ruleResult = nameValidator.Validate(ViewConfiguration.Name, CultureInfo.CurrentUICulture);

            if (!ruleResult.IsValid)
                return ruleResult;

            // A name made only of spaces, such as "  ", is rejected. An empty name is rejected
            // only for shared configurations.
            if (!string.IsNullOrEmpty(ViewConfiguration.Name))
            {
                ruleResult = new ValidationResult(!(string.IsNullOrEmpty(ViewConfiguration.Name.Trim())),
                    ProjectResources.ViewConfigurationIdentiferOnlyWhiteSpaceMessage);
                if (!ruleResult.IsValid)
                    return ruleResult;
            }
            else if (ViewConfiguration.IsShared)
                return new ValidationResult(false, ProjectResources.SharedViewConfigurationMissingIDMessage);

            // The name check against RestrictedNames ignores case, so "Open" collides with "OPEN".
            if (!string.IsNullOrEmpty(ViewConfiguration.Name) && (RestrictedNames != null) && RestrictedNames.Any(i => i.ToLower() == ViewConfiguration.Name.ToLower()))
                return new ValidationResult(false, ProjectResources.ViewConfigurationNameInUseMessage);

            ruleResult = ExpressionsViewModel.Validate();
            if (!ruleResult.IsValid)
                return ruleResult;

            // The number of displayed columns is validated only when the configuration allows
            // column setup.
            if (ViewConfiguration.AllowColumnSetup)
            {
                ruleResult = EntityViewConfiguration.ColumnsValidator.Validate(
                    DisplayColumnsViewModel.ColumnsToDisplay.Count, CultureInfo.CurrentUICulture);
                if (!ruleResult.IsValid)
                    return ruleResult;
            }

            // Temporary configurations pass validation but still carry an informational message.
            var errorString = ViewConfiguration.IsTemporary
                                  ? ProjectResources.TemporaryViewConfigurationMessage
                                  : string.Empty;
            return new ValidationResult(true, errorString);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Handles the actual work done when object is disposed
        /// </summary>
        protected override void OnDispose()
        {
            // Disposes every sort row and both editors after the base cleanup.
            base.OnDispose();

            if (SortDetailViewModels != null)
                foreach (var viewModel in SortDetailViewModels)
                    viewModel.Dispose();

            ExpressionsViewModel.Dispose();
            DisplayColumnsViewModel.Dispose();
        }

        #endregion
    }
}
