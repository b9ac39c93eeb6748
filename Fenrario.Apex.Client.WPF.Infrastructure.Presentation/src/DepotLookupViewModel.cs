using System;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model to handle Depot Lookups.
    /// </summary>
    public class DepotLookupViewModel : BaseViewModel, IEntityLookupViewModel<Depot>
    {
        private Depot _selectedItem;
        private bool _allowsNoneSelection = false;
        private bool _allowsCheckBoxVisibility = false;
        private bool _allowsPurchasableFeatureVisibility = false;
        private bool _allowNewItems = false;
        private string _entityText = string.Empty;
        private bool _hideExpressionEditor = false;
        private ICustomLogger _logger;
        private IEventAggregator _eventAggregator;
        private IUnityContainer _container;
        private bool _showEditor;
        private bool _modelIsInitialized = false;
        private List<SimpleExpressionBase> _mruExpression = new List<SimpleExpressionBase>();
        private bool _applyingFilter = false;
        private SingleRegionContext _regionContextOverride;
        private string _validationInfoString;
        private bool _lastStopIsDestination;
        private bool _firstStopIsOrigin;
        private bool _createUnplannedOriginOnRouteLoadEnabled = false;
        private bool _isUnplannedOriginEnabled = false;
        /// <summary>
        /// Initializes a new instance of the <see cref="DepotLookupViewModel" /> class.
        /// </summary>
        /// <param name="viewModel">The <see cref="IEntityListViewModel{T}"/> used to get the list of Depots.</param>
        /// <param name="eventAggregator">The <see cref="IEventAggregator"/> used to publish events.</param>
        /// <param name="logger">The Logging Mechanism.</param>
        /// <param name="expressionsViewModel">The <see cref="IExpressionsViewModel{T}"/> used for editing the expression.</param>
        /// <param name="container">The unity container used for the lookups.</param>
        public DepotLookupViewModel(IEntityListViewModel<Depot> viewModel, IEventAggregator eventAggregator, ICustomLogger logger, IExpressionsViewModel<Depot> expressionsViewModel, IUnityContainer container)
        {
            ExpressionsViewModel = expressionsViewModel;
            ExpressionsViewModel.AllowBasicFilter = false;
            ExpressionsViewModel.IsAdvancedFilter = false;

            AutoSelectionEnabled = false;
            _container = container;
            ListViewModel = viewModel;
            ListViewModel.AutomaticallySaveViewConfigurations = false;
            ListViewModel.ParentViewModel = this;
            ListViewModel.AllowEditOfRelatedItems = false;
            ListViewModel.EntitiesChanged += ListViewModel_EntitiesChanged;
            ListViewModel.ItemsSourceModified += ListViewModel_ItemsSourceModified;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // Uses the runtime type, so derived classes log under their own name.
            _logger.SetLoggerName(GetType());

            SelectItemCommand = new DelegateCommandEx(SelectItemExecute, CanSelectItemExecute, _logger, true);
            RefreshItemsCommand = new DelegateCommandEx(RefreshItemsExecute, CanRefreshItemsExecute, _logger, true);
            NewItemCommand = new DelegateCommandEx(NewItemExecute, CanNewItemExecute, _logger, false);
            SelectNoneCommand = new DelegateCommandEx(SelectNoneItemExecute, CanSelectNoneItemExecute, _logger, true);
            ApplyFilterCommand = new DelegateCommandEx(ApplyFilterExecute, CanApplyFilterExecute, _logger, true);
        }

        /// <summary>
        ///  fires lookup complete event args.
        /// </summary>
        public event EventHandler<LookupCompleteEventArgs> LookupComplete;

        /// <summary>
        /// Event of a refresh of the lookup's items.
        /// </summary>
        public event EventHandler Refreshed;

        /// <summary>
        /// Gets or sets the Lookup view model.
        /// </summary>
        public IEntityLookupViewModel<Depot> ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the Unique ID assigned to each instance of view model and removes name prefix conflicts.
        /// </summary>
        public int InstanceID { get; set; }

        /// <summary>
        /// Gets or sets the viewModel for the Lookup Expression Editor.
        /// </summary>
        public IExpressionsViewModel<Depot> ExpressionsViewModel { get; set; }

        /// <summary>
        /// Gets or sets the value that determines to show the expression editor or not.
        /// </summary>
        public bool ExpressionEditorIsExpanded
        {
            get
            {
                return _showEditor;
            }

            set
            {
                _showEditor = value;
                OnPropertyChanged("ExpressionEditorIsExpanded");
            }
        }

        /// <summary>
        /// Gets or sets the selected depot item.
        /// </summary>
        public Depot SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                _selectedItem = value;
                // A null value does not clear ListViewModel.SelectedItems; callers that want the
                // list emptied clear it themselves.
                if (_selectedItem != null)
                {
                    ListViewModel.SelectedItems.Clear();
                    ListViewModel.SelectedItems.Add(_selectedItem);
                }

                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to Allows the 'None' option for filtering.
        /// </summary>
        public bool AllowsNoneSelection
        {
            get
            {
                return _allowsNoneSelection;
            }

            set
            {
                _allowsNoneSelection = value;
                OnPropertyChanged("AllowsNoneSelection");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether check-boxes are visible.
        /// </summary>
        public bool AllowsCheckBoxVisibility
        {
            get
            {
                return _allowsCheckBoxVisibility;
            }

            set
            {
                _allowsCheckBoxVisibility = value;
                OnPropertyChanged("AllowsCheckBoxVisibility");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 'Create Unplanned Origin' property is visible.
        /// </summary>
        public bool AllowsPurchasableFeatureVisibility
        {
            get
            {
                return _allowsPurchasableFeatureVisibility;
            }

            set
            {
                _allowsPurchasableFeatureVisibility = value;
                OnPropertyChanged("AllowsPurchasableFeatureVisibility");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether new items may be created from the lookup.
        /// </summary>
        public bool AllowNewItems
        {
            get
            {
                return _allowNewItems;
            }

            set
            {
                _allowNewItems = value;
                OnPropertyChanged("AllowNewItems");
            }
        }

        /// <summary>
        /// Gets or sets the Depot Lookup Text.
        /// </summary>
        public string LookupText
        {
            get
            {
                return _entityText;
            }

            set
            {
                _entityText = value;

                // Text that no longer matches the selected depot's ToString drops the selection
                // and the MRU filter, so the next LookupEntity builds a fresh filter from the
                // text. Text equal to the current selection keeps both.
                if (SelectedItem == null || (SelectedItem != null && SelectedItem.ToString() != value))
                {
                    _mruExpression.Clear();
                    SelectedItem = null;
                    // Needed because the SelectedItem setter leaves ListViewModel.SelectedItems
                    // untouched when given null.
                    ListViewModel.SelectedItems.Clear();
                }

                OnPropertyChanged("LookupText");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to hide the expression editor completely.
        /// </summary>
        /// <remarks>Only used if IsSimpleLookup is true.</remarks>
        public bool HideExpressionEditor
        {
            get
            {
                return _hideExpressionEditor;
            }

            set
            {
                _hideExpressionEditor = value;
                OnPropertyChanged("HideExpressionEditor");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to auto-select an item when there's only one left.
        /// </summary>
        public bool AutoSelectionEnabled { get; set; }

        /// <summary>
        /// Gets or sets the viewModel responsible for the Single Depot List.
        /// </summary>
        public IEntityListViewModel<Depot> ListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the single region context to be used (overrides DataContext.Region).
        /// </summary>
        public SingleRegionContext RegionContextOverride
        {
            get
            {
                return _regionContextOverride;
            }

            set
            {
                // Forwarded to the list only on an actual change; no property change is raised
                // here.
                if (_regionContextOverride != value)
                {
                    _regionContextOverride = value;
                    ListViewModel.RegionContextOverride = _regionContextOverride;
                }
            }
        }

        /// <summary>
        /// Gets the SelectItemCommand.
        /// </summary>
        public ICommand SelectItemCommand { get; private set; }

        /// <summary>
        /// Gets the RefreshItemsCommand.
        /// </summary>
        public ICommand RefreshItemsCommand { get; private set; }

        /// <summary>
        /// Gets the New Item Depot command.
        /// </summary>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets the select none Command.
        /// </summary>
        public ICommand SelectNoneCommand { get; private set; }

        /// <summary>
        /// Gets the Apply Filter Command.
        /// </summary>
        public ICommand ApplyFilterCommand { get; private set; }

        /// <summary>
        /// Gets or sets validation Info string.
        /// </summary>
        public string ValidationInfoString
        {
            get
            {
                return _validationInfoString;
            }

            private set
            {
                // Notifies only on an actual change.
                if (_validationInfoString != value)
                {
                    _validationInfoString = value;
                    OnPropertyChanged("ValidationInfoString");
                }
            }
        }

        /// <summary>
        /// Gets or sets a Value indicating whether to IsCreateUnplannedOriginOnRouteLoadEnabled.
        /// </summary>
        public bool IsCreateUnplannedOriginOnRouteLoadEnabled
        {
            get
            {
                // Side effect: caches the raw region flag in a field that the FirstStopIsOrigin
                // setter reads. It is stored before the early return and holds the region setting,
                // not this property's result.
                _createUnplannedOriginOnRouteLoadEnabled = SingleRegionContext.Current.Region.Dispatch.CreatePlannedOriginOnRouteLoad;
                // When the last-stop check box is visible but the purchasable feature is not, both
                // origin options are off.
                if (IsLastStopIsDestinationVisible && !AllowsPurchasableFeatureVisibility)
                {
                    return false;
                }

                return SingleRegionContext.Current.Region.Dispatch.CreatePlannedOriginOnRouteLoad && !AllowsNoneSelection && AllowsPurchasableFeatureVisibility;
            }

            set
            {
                // Writes to SingleRegionContext.Current, not to RegionContextOverride, and raises
                // no property change.
                SingleRegionContext.Current.Region.Dispatch.CreatePlannedOriginOnRouteLoad = value;
            }
        }

        /// <summary>
        /// Gets a Value indicating whether to is update Is unplanned origin.
        /// </summary>
        public bool IsUnplannedOriginEnabled
        {
            get
            {
                if (IsLastStopIsDestinationVisible && !AllowsPurchasableFeatureVisibility)
                {
                    return false;
                }

                // Side effect read by the FirstStopIsOrigin setter. It is skipped when the early
                // return above is taken, so the field then keeps its previous value. Because this
                // is the negation of IsCreateUnplannedOriginOnRouteLoadEnabled, the two properties
                // are never both true.
                _isUnplannedOriginEnabled = !IsCreateUnplannedOriginOnRouteLoadEnabled;
                return !IsCreateUnplannedOriginOnRouteLoadEnabled && !AllowsNoneSelection && AllowsPurchasableFeatureVisibility;
            }
        }

        /// <summary>
        /// Gets a Value indicating whether to Show Last stop is destination or not.
        /// </summary>
        public bool IsLastStopIsDestinationVisible
        {
            get
            {
                // True only when check boxes are allowed and the None option is not.
                if (!AllowsCheckBoxVisibility)
                {
                    return false;
                }

                return AllowsCheckBoxVisibility && !AllowsNoneSelection;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to select All from drop down selection.
        /// </summary>
        public bool LastStopIsDestination
        {
            get
            {
                return _lastStopIsDestination;
            }

            set
            {
                // Any assignment, including false, empties the list selection. The flag and its
                // notification come before the placeholder selection, so listeners see the new
                // flag first.
                if (ListViewModel.SelectedItems.Count != 0)
                {
                    ListViewModel.SelectedItems.Clear();
                }

                _lastStopIsDestination = value;
                OnPropertyChanged("LastStopIsDestination");
                if (_lastStopIsDestination)
                {
                    ListViewModel.SelectedItems.Clear();
                    // Placeholder depot with EntityKey 0 whose Identifier is the caption. Because
                    // it is not null, the SelectedItem setter also adds it to
                    // ListViewModel.SelectedItems.
                    SelectedItem = new Depot
                    {
                        Identifier = ProjectResources.LastStopCaption,
                        EntityKey = 0
                    };
                    FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to select first stop is origin from drop down selection.
        /// </summary>
        public bool FirstStopIsOrigin
        {
            get
            {
                return _firstStopIsOrigin;
            }

            set
            {
                if (ListViewModel.SelectedItems.Count != 0)
                {
                    ListViewModel.SelectedItems.Clear();
                }

                _firstStopIsOrigin = value;
                OnPropertyChanged("FirstStopIsOrigin");
                if (_firstStopIsOrigin)
                {
                    ListViewModel.SelectedItems.Clear();
                    // Reads the field cached by the IsCreateUnplannedOriginOnRouteLoadEnabled
                    // getter, not the property, so it holds whatever that getter last saw; an
                    // instance that never read the getter sees false here. If both cached fields
                    // are true, the second assignment below wins and the FirstStopIsOrigin caption
                    // is kept. If neither is true, SelectedItem is left unchanged.
                    if (_createUnplannedOriginOnRouteLoadEnabled)
                    {
                        SelectedItem = new Depot
                        {
                            Identifier = ProjectResources.CreateUnplannedOriginWhenRouteIsLoadedCaption,
                            EntityKey = 0
                        };
                    }

                    if (_isUnplannedOriginEnabled)
                    {
                        SelectedItem = new Depot
                        {
                            Identifier = ProjectResources.FirstStopIsOriginCaption,
                            EntityKey = 0
                        };
                    }

                    FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
                }
            }
        }

        /// <summary>
        /// Looks up the depots matching the lookup text and refreshes the list.
        /// </summary>
        public void LookupEntity()
        {
            ExpressionsViewModel.ExpressionViewModels.Clear();
            // ApplyFilter and UpdateFilter read Expressions[0] as a CompositeExpressionBase, so
            // the filter must stay wrapped in this single OrExpression, whose children are
            // alternatives. An empty condition list yields an OrExpression with no children.
            var orExpressions = new CompositeExpressionBase[]
            {
                new OrExpression { Expressions = BuildFilterExpression().ToArray() }
            };
            ExpressionsViewModel.Expressions = orExpressions;
            // Applied before Initialize so the first load already uses the filtered view
            // configuration.
            ApplyFilter();

            if (!_modelIsInitialized)
            {
                ListViewModel.Initialize();
                _modelIsInitialized = true;
            }
            else
            {
                // After the first call, the list is queried again with the new filter instead of
                // being re-initialized.
                ListViewModel.ItemsSource = ListViewModel.GetEntities();
            }

            // Evaluated last because it depends on the MRU that ApplyFilter has just refilled.
            ExpressionEditorIsExpanded = ShowExpressionEditor();
        }

        /// <summary>
        /// Called when the ViewModel is being disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // This view model disposes the list view model it was given.
            base.OnDispose();

            // Dispose the Multi-list ViewModel.
            ListViewModel?.Dispose();            
        }

        /// <summary>
        /// Creates the simple expression for the filter.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="description">The description.</param>
        /// <returns>The simple expression.</returns>
        private List<SimpleExpressionBase> CreateSimpleExpression(string id, string description)
        {
            var simpleExpressionList = new List<SimpleExpressionBase>();

            // Both type checks are fixed for Depot; if Depot implemented neither interface, the
            // returned list would be empty.
            if (typeof(IDescribableEntity).IsAssignableFrom(typeof(Depot)))
            {
                // The two values differ only when ParseLookupString split the text into more than
                // one part. In that case the first part is matched exactly; otherwise a substring
                // match is used. For example, text "abc" that parses to one part gives
                // Contains(Identifier, "abc") and Contains(Description, "abc").
                if (id != description)
                {
                    simpleExpressionList.Add(new EqualToExpression { PropertyName = "Identifier", Value = id });
                }
                else
                {
                    simpleExpressionList.Add(new ContainsExpression { PropertyName = "Identifier", Value = id });
                }

                if (typeof(IStandardDescribableEntity).IsAssignableFrom(typeof(Depot)))
                {
                    simpleExpressionList.Add(new ContainsExpression { PropertyName = "Description", Value = description });
                }
            }

            return simpleExpressionList;
        }

        /// <summary>
        /// This method is used to determine whether the Filter Editor needs to be shown.
        /// </summary>
        /// <returns>A bool indicating whether the Filter Editor needs to be shown.</returns>
        private bool ShowExpressionEditor()
        {
            var showEditor = false;
            // The editor opens only when a remembered filter exists and there is either a
            // selection or text equal to string.Empty; null text keeps it closed.
            if (_selectedItem == null)
            {
                if (_mruExpression.Count > 0 && LookupText == string.Empty)
                {
                    showEditor = true;
                }
            }
            else if (_mruExpression.Count > 0)
            {
                showEditor = true;
            }

            return showEditor;
        }

        /// <summary>
        /// Builds the filter expression.
        /// </summary>
        /// <returns>The built up expression.</returns>
        private List<SimpleExpressionBase> BuildFilterExpression()
        {
            var simpleExpression = new List<SimpleExpressionBase>();
            // Without a selection, the filter comes from the text, or from the MRU when the text
            // is null or empty. With a selection, the MRU is reused only when the list holds more
            // than one entity; otherwise the result is empty.
            if (SelectedItem == null)
            {
                if (string.IsNullOrEmpty(LookupText))
                {
                    if (_mruExpression.Count > 0)
                    {
                        simpleExpression.AddRange(_mruExpression);
                    }

                    return simpleExpression;
                }

                var splitLocation = EntityDescriber.ParseLookupString(LookupText);
                if (splitLocation.Count > 1)
                {
                    simpleExpression = CreateSimpleExpression(splitLocation[0], LookupText);
                }
                else
                {
                    simpleExpression = CreateSimpleExpression(LookupText, LookupText);
                }
            }
            else
            {
                // If there are more than one result then use the MRU.
                if (_mruExpression.Count > 0 && ListViewModel.EntityCount > 1)
                {
                    simpleExpression.AddRange(_mruExpression);
                }
            }

            return simpleExpression;
        }

        /// <summary>
        /// Updates filter.
        /// </summary>
        private void UpdateFilter()
        {
            _mruExpression.Clear();
            _mruExpression.AddRange((ExpressionsViewModel.Expressions[0] as CompositeExpressionBase).Expressions);
        }

        /// <summary>
        /// Executes the selection depot from the list.
        /// </summary>
        private void SelectItemExecute()
        {
            if (ListViewModel.SelectedItems.Count > 0)
            {
                // Only the first entry is used. CanSelectItemExecute limits the command to exactly
                // one entry, but the direct call from ListViewModel_EntitiesChanged does not go
                // through that check.
                SelectedItem = ListViewModel.SelectedItems[0];
                // Stores the filter that produced this choice as the MRU, so BuildFilterExpression
                // can reuse it while an item is selected.
                UpdateFilter();
                if (IsCreateUnplannedOriginOnRouteLoadEnabled || IsUnplannedOriginEnabled)
                {
                    // Assigning false still runs the setter, which empties
                    // ListViewModel.SelectedItems; SelectedItem keeps the depot chosen above.
                    FirstStopIsOrigin = false;
                    OnPropertyChanged("FirstStopIsOrigin");
                }
                else if (IsLastStopIsDestinationVisible)
                {
                    LastStopIsDestination = false;
                    OnPropertyChanged("LastStopIsDestination");
                }

                FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
            }
            else
            {
                // An empty list selection is treated as an explicit None choice.
                SelectNoneItemExecute();
            }
        }

        /// <summary>
        /// if it is possible to execute the command.
        /// </summary>
        /// <returns>A bool indicating whether the command can be executed.</returns>
        private bool CanSelectItemExecute()
        {
            return ListViewModel.SelectedItems.Count == 1;
        }

        /// <summary>
        /// This method is used to executes the refresh item.
        /// </summary>
        private void RefreshItemsExecute()
        {
            ListViewModel.RefreshItemsCommand.Execute(null);
        }

        /// <summary>
        /// if it is possible to refresh items.
        /// </summary>
        /// <returns>A bool indicating whether the command can be executed.</returns>
        private bool CanRefreshItemsExecute()
        {
            return true;
        }

        /// <summary>
        /// Executed when a new depot is required.
        /// </summary>
        private void NewItemExecute()
        {
            // Listeners are told about the new-item request before the editor runs.
            FireLookupComplete(new LookupCompleteEventArgs { NewItem = true });

            // Subscribed only for the duration of Execute, so only EntitiesCreatedEvent
            // publications made during that call reach HandleNewItemCreation.
            var subscription = _eventAggregator.GetEvent<EntitiesCreatedEvent<Depot>>().Subscribe(HandleNewItemCreation);
            ListViewModel.NewItemCommand.Execute(false);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<Depot>>().Unsubscribe(subscription);
        }

        /// <summary>
        /// if it is possible to New Item.
        /// </summary>
        /// <returns>A bool indicating whether the command can be executed.</returns>
        private bool CanNewItemExecute()
        {
            return UserPermissions.Current.CanSave(typeof(Depot));
        }

        /// <summary>
        /// Handles the response from the New Item Editor.
        /// </summary>
        /// <param name="newItems">A list of new Depots.</param>
        private void HandleNewItemCreation(List<Depot> newItems)
        {
            // Exactly one created depot is auto-selected; zero or several leave the selection as
            // it was.
            if (newItems.Count == 1)
            {
                SelectedItem = newItems[0];
                FireLookupComplete(new LookupCompleteEventArgs { SelectionChanged = true });
            }
        }

        /// <summary>
        /// Executed to select None.
        /// </summary>
        private void SelectNoneItemExecute()
        {
            // Cleared here because the SelectedItem setter does not clear the list for null.
            ListViewModel.SelectedItems.Clear();
            SelectedItem = null;
            var arg = new LookupCompleteEventArgs { IsNoneSelected = true, SelectionChanged = true };
            FireLookupComplete(arg);
        }

        /// <summary>
        /// if it is possible to select none .
        /// </summary>
        /// <returns>A bool indicating whether the command can be executed.</returns>
        private bool CanSelectNoneItemExecute()
        {
            return true;
        }

        /// <summary>
        /// if it is possible to apply filer .
        /// </summary>
        /// <returns>A bool indicating whether the command can be executed.</returns>
        private bool CanApplyFilterExecute()
        {
            return true;
        }

        /// <summary>
        /// Applies the filter to the depot list.
        /// </summary>
        private void ApplyFilter()
        {
            // Works on a deep copy and assigns it back, so the active configuration is replaced
            // rather than changed in place.
            var updatedConfigurations = ListViewModel.ActiveViewConfiguration.DeepCopy();
            updatedConfigurations.Expressions.Clear();
            foreach (var expression in ExpressionsViewModel.Expressions)
            {
                updatedConfigurations.Expressions.Add(expression);
            }

            // Every apply replaces the MRU with the children of the first expression. If that
            // expression is not a CompositeExpressionBase, the as cast yields null and the member
            // access throws; an empty Expressions collection throws on the index.
            _mruExpression.Clear();
            _mruExpression.AddRange((ExpressionsViewModel.Expressions[0] as CompositeExpressionBase).Expressions);

            ListViewModel.ActiveViewConfiguration = updatedConfigurations;
        }

        /// <summary>
        /// Called when the apply button is pressed within the builder. Works in conjunction with ApplyFilter
        /// to update the entity list that is displayed.
        /// </summary>
        private void ApplyFilterExecute()
        {
            _applyingFilter = true;
            ApplyFilter();
        }

        /// <summary>
        /// Handles changes to the depot list.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The e.</param>
        private void ListViewModel_EntitiesChanged(object source, CollectionChangedEventArgs<Depot> e)
        {
            var selectedDepot = SelectedItem;

            // If there's only one entry let's make it the one that is selected.
            if (e.ChangeType == CollectionChangedType.Reset)
            {
                // Clearing first lets the single-result branch start from no selection; in other
                // cases the previous depot is put back below.
                SelectedItem = null;
                if (ListViewModel.EntityCount == 1)
                {
                    // After an explicit Apply, the single remaining entity is focused and selected
                    // but not committed, so SelectItemExecute does not run and the MRU is not
                    // updated.
                    if (AutoSelectionEnabled && !_applyingFilter)
                    {
                        SelectedItem = e.Items[0];
                        ListViewModel.FocusedItem = e.Items[0];
                        SelectItemExecute();
                    }
                    else
                    {
                        ListViewModel.FocusedItem = e.Items[0];
                        SelectedItem = e.Items[0];
                    }

                    // _applyingFilter is cleared only here. After an Apply that returns zero or
                    // several entities it stays set and suppresses auto-selection at the next
                    // Reset that leaves one entity.
                    if (_applyingFilter)
                    {
                        _applyingFilter = false;
                    }

                    // Returning skips the validation text and the plain LookupComplete; the
                    // auto-select path has already raised one with SelectionChanged set.
                    return;
                }

                SelectedItem = selectedDepot;
                ListViewModel.FocusedItem = selectedDepot;
            }

            // Also runs for non-Reset changes; the message is shown only when the list is empty.
            ValidationInfoString = ListViewModel.EntityCount == 0 ? Presentation.Resources.ProjectResources.NoItemsFound : string.Empty;

            FireLookupComplete(new LookupCompleteEventArgs());
        }

        /// <summary>
        /// Fires the Lookup Complete Event.
        /// </summary>
        /// <param name="e">BaseLookupChangedComplete Event Arguments.</param>
        protected void FireLookupComplete(LookupCompleteEventArgs e)
        {
            LookupComplete?.Invoke(this, e);
        }

        /// <summary>
        /// This method is used correct focus after list view model item source is modified.
        /// </summary>
        /// <param name="sender">data passing into method.</param>
        /// <param name="e">data event args passing into method.</param>
        private void ListViewModel_ItemsSourceModified(object sender, EventArgs e)
        {
            // The selected item may be null, so only restore the focus when there is one.
            if (_selectedItem != null)
            {
                ListViewModel.FocusedItem = _selectedItem;
            }
        }
    }
}
