using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// The ViewModel used to select a single region.
    /// </summary>
    public class RegionLookupViewModel : EntityLookupViewModel<Region>
    {
        #region Members

        /// <summary>
        /// Stores local reference to the dependency container.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion

        /// <summary>
        /// The selected businessUnit.
        /// </summary>
        private BusinessUnit _selectedBusinessUnit;

        /// <summary>
        /// The visible list of all accessible regions.
        /// </summary>
        private List<Region> _allRegions;

        /// <summary>
        /// The visible list of all accessible business units.
        /// </summary>
        private List<BusinessUnit> _allBusinessUnits;

        /// <summary>
        /// True if the user should be able to select the refresh button.  False otherwise.
        /// </summary>
        private bool _allowRefresh;

        /// <summary>
        /// True if the list view model is initialized. False otherwise.
        /// </summary>
        private bool _modelIsInitialized;

        /// <summary>
        /// True if we have filtered the Region list. False otherwise.
        /// </summary>
        private bool _filteringApplied;

        /// <summary>
        /// List of filters most recently used
        /// </summary>
        private List<SimpleExpressionBase> _mruExpression = new List<SimpleExpressionBase>();

        /// <summary>
        /// Initializes a new instance of the RegionLookupViewModel class.
        /// </summary>
        /// <param name="viewModel">The IEntityListViewModel instance.</param>
        /// <param name="eventAggregator">The event broker.</param>
        /// <param name="logger">The logging instance.</param>
        /// <param name="expressionsViewModel">The expressions viewmodel.</param>
        /// <param name="container">The dependency container.</param>
        /// <param name="regionSelectorViewModel"> The view model for the region selector control</param>
        /// <param name="regionDataService">Provide access to Regions</param>
        /// <param name="businessUnitDataService">Provide access to Business Units</param>
        public RegionLookupViewModel(IEntityListViewModel<Region> viewModel, IEventAggregator eventAggregator,
            ICustomLogger logger, IExpressionsViewModel<Region> expressionsViewModel,
            SingleRegionSelectorViewModel regionSelectorViewModel,
            IRegionDataService regionDataService, IBusinessUnitDataService businessUnitDataService,IUnityContainer container)
            : base(viewModel, eventAggregator, logger, expressionsViewModel, container)
        {
            _container = container;

            _allRegions = regionDataService.RetrieveAccessibleRegionsWithParent();
            // The cached complete set is used only when it is non-empty. Otherwise the data
            // service is queried.
            if(RegionContextViewModel.BusinessUnitsCompleteSet!=null && RegionContextViewModel.BusinessUnitsCompleteSet.Count > 0)
            {
                _allBusinessUnits = RegionContextViewModel.BusinessUnitsCompleteSet;
            }
            else 
            {
                _allBusinessUnits = businessUnitDataService.RetrieveAccessibleBusinessUnits();
            }
            // List.Sort reorders in place. When the cached complete set was taken above, that
            // shared list is reordered too.
            _allBusinessUnits.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));
            _allRegions.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));
            
            // Sorting happens before this line, so the default business unit is the one with the
            // lowest Identifier. At least one accessible business unit is required, because an
            // empty list makes this index throw.
            _selectedBusinessUnit = _allBusinessUnits[0];

            RegionSelectorViewModel = regionSelectorViewModel;

            SelectItemCommand = new DelegateCommandEx(SelectItemExecute, CanSelectItemExecute, logger, true);
            ApplyFilterCommand = new DelegateCommandEx(ApplyFilterExecute, CanApplyFilterExecute, logger, true);
            RefreshItemsCommand = new DelegateCommandEx(RefreshItemsExecute, CanRefreshItemsExecute, logger, true);
            // It must be non-null, because the Regions getter calls Any on it.
            TargetedRegions = new List<Region>();
        }

        /// <summary>
        /// Gets or sets the view model of the region selector control.
        /// </summary>
        public SingleRegionSelectorViewModel RegionSelectorViewModel { get; set; }

        /// <summary>
        /// Gets or sets the selected business unit.
        /// </summary>
        public BusinessUnit SelectedBusinessUnit
        {
            get { return _selectedBusinessUnit; }
            set
            {
                if (_selectedBusinessUnit != value)
                {
                    _selectedBusinessUnit = value;
                    // Regions depends on the selected business unit, so it is re-announced. The
                    // selector is then refilled with no preselected key.
                    OnPropertyChanged("SelectedBusinessUnit");
                    OnPropertyChanged("Regions");
                    RegionSelectorViewModel.Populate(Regions.ToList(), null);
                }
            }
        }

        /// <summary>
        /// Regions in the selected BusinessUnit
        /// </summary>
        public IEnumerable<Region> Regions
        {
            get
            {
                // This is recomputed on every read from the full region list, so it always
                // reflects the current business unit and targeted regions. Only the first targeted
                // region is used, and that region itself stays in the result.
                List<Region> ret = _allRegions.Where(reg => reg.BusinessUnitEntityKey == SelectedBusinessUnit.EntityKey).ToList();
                if (TargetedRegions.Any())
                {
                    //Parent region is this targeted region
                    RemoveChildRegions(TargetedRegions.First().EntityKey, ret);
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the targeted regions.
        /// </summary>
        public List<Region> TargetedRegions { get; set; }

        /// <summary>
        /// Gets the list of all accessible business units.
        /// </summary>
        public List<BusinessUnit> BusinessUnits { get { return _allBusinessUnits; } }

        /// <summary>
        /// Gets or sets a flag determining if the entire list of available 
        /// entities can be refreshed.
        /// </summary>
        public bool AllowRefresh
        {
            get { return _allowRefresh; }
            set
            {
                _allowRefresh = value;
                OnPropertyChanged("AllowRefresh");
            }
        }

        /// <summary>
        /// Gets the command to select the region.
        /// </summary>
        public ICommand SelectItemCommand { get; private set; }

        /// <summary>
        /// Gets the command to apply the filter.
        /// </summary>
        public ICommand ApplyFilterCommand { get; private set; }

        /// <summary>
        /// Gets the command to refresh items list.
        /// </summary>
        public ICommand RefreshItemsCommand { get; private set; }

        /// <summary>
        /// The resulting filter list.
        /// </summary>
        public List<Region> FilteredRegions { get; private set; }

        /// <summary>
        /// Allow/Disallow the "All" entry
        /// </summary>
        public bool EnableAll
        {
            get => RegionSelectorViewModel.EnableAllItems;
            set => RegionSelectorViewModel.EnableAllItems = value;
        }

        #region Public Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void InitializeListViewModel()
        {
            // Initialize runs at most once per instance. LookupEntity shares the same flag.
            if (!_modelIsInitialized)
            {
                ListViewModel.Initialize();
                _modelIsInitialized = true;
            }
        }

        /// <summary>
        /// Determins whether to reset the filters or not
        /// </summary>
        public void ResetFilter()
        {
            _filteringApplied = false;
        }

        /// <summary>
        /// Lookup entity based on input.
        /// </summary>
        public void LookupEntity()
        {
            ExpressionsViewModel.ExpressionViewModels.Clear();
            // All built filters are wrapped in one OrExpression at index 0. ApplyFilter reads
            // Expressions[0] as a CompositeExpressionBase and relies on this shape.
            ExpressionsViewModel.Expressions = new CompositeExpressionBase[] {new OrExpression() {Expressions = BuildFilterExpression().ToArray()}};

            // This does nothing while _filteringApplied is still true. ResetFilter must run first
            // for a new lookup to rebuild the selector contents and the MRU list.
            ApplyFilter();

            if (!_modelIsInitialized)
            {
                ListViewModel.Initialize();
                _modelIsInitialized = true;
            }
            else
            {
                // After the first lookup, the items are reloaded instead of initializing the list
                // view model again.
                ListViewModel.ItemsSource = ListViewModel.GetEntities();
            }

            // This reads _mruExpression after ApplyFilter, so the decision uses the filters just
            // applied. If filtering was already applied, it uses the previous ones.
            ExpressionEditorIsExpanded = ShowExpressionEditor();
        }

        /// <summary>
        /// Releases the childs
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            // The property has a public setter and may be null.
            RegionSelectorViewModel?.Dispose();
        }

        /// <summary>
        /// Sets the given region as the only item in the control and selects it.
        /// </summary>
        /// <param name="region">The region to select.</param>
        public void SelectRegion(Region region)
        {
            // The selector is narrowed to this one region before it is selected. SelectItemExecute
            // then sees a non-null selection and fires completion.
            RegionSelectorViewModel.Populate(new List<Region>{ region }, region.EntityKey);
            RegionSelectorViewModel.SelectedRegion = region;

            //Selects and close.
            SelectItemExecute();
        }

        #endregion

        #region Command Methods

        /// <summary>
        /// Executes the SelectItemCommand.
        /// </summary>
        private void SelectItemExecute()
        {
            // SelectRegion calls this directly, bypassing CanSelectItemExecute, so the null check
            // is repeated here.
            if (RegionSelectorViewModel.SelectedRegion != null)
            {
                SelectedItem = RegionSelectorViewModel.SelectedRegion;
                FireLookupComplete(new LookupCompleteEventArgs {SelectionChanged = true} );
            }
        }

        /// <summary>
        /// Executes the ApplyFilterCommand.
        /// </summary>
        private void ApplyFilterExecute()
        {
            // Clearing the flag forces ApplyFilter to rebuild even if a filter was already
            // applied.
            _filteringApplied = false;
            ApplyFilter();
        }

        /// <summary>
        /// Applies the static filter.
        /// </summary>
        private void ApplyFilter()
        {
            if (!_filteringApplied)
            {
                _mruExpression.Clear();
                // The inner expressions of the first composite are remembered, so a later lookup
                // with no text (or with a selection) can reuse them through BuildFilterExpression.
                _mruExpression.AddRange(((CompositeExpressionBase)ExpressionsViewModel.Expressions[0]).Expressions);

                if (_mruExpression.Any())
                {
                    // The converted expressions are combined in an AndExpression and evaluated in
                    // memory against the regions of the selected business unit only.
                    SimpleExpressionBase[] expressions =
                        ExpressionTool.ConvertToServerExpressionList(ExpressionsViewModel.Expressions).ToArray();

                    FilteredRegions = Regions.AsQueryable().Where(
                        new AndExpression {Expressions = expressions}).ToList();
                    // This is the same list object as FilteredRegions, so the parents added below
                    // also end up in FilteredRegions.
                    var parentAndTargetRegions = FilteredRegions;
                    var parents = new List<Region>();
                    // Parents are gathered into a separate list first and added afterwards. Adding
                    // them to parentAndTargetRegions inside this loop would modify the list being
                    // enumerated and throw.
                    foreach (var region in parentAndTargetRegions)
                    {
                        parents.AddRange(GetParentRegions(region));
                    }
                    foreach (var region in parents)
                    {
                        // AddIfUnique keeps shared ancestors from appearing twice. For example,
                        // matches C (C→B→A) and D (D→B→A) give parents [B, A, B, A], and the final
                        // list is [C, D, B, A].
                        parentAndTargetRegions.AddIfUnique(region);
                    }

                    RegionSelectorViewModel.Populate(parentAndTargetRegions, null);
                }
                else
                {
                    // With no filter expressions, every region of the selected business unit is
                    // offered.
                    RegionSelectorViewModel.Populate(Regions.ToList(), null);
                }

                _filteringApplied = true;
            }
        }

        /// <summary>
        /// Executes the RefreshItemsCommand.
        /// </summary>
        private void RefreshItemsExecute()
        {
            ListViewModel.RefreshItemsCommand.Execute(false);
        }

        /// <summary>
        /// Determines whether the RefreshItemsCommand can be executed, always true.
        /// </summary>
        /// <returns>True.</returns>
        private bool CanRefreshItemsExecute()
        {
            return true;
        }

        /// <summary>
        /// Determines whether the SelectItemCommand can execute.
        /// </summary>
        /// <returns>True if an item is selected, false otherwise.</returns>
        private bool CanSelectItemExecute()
        {
            return RegionSelectorViewModel.SelectedRegion != null;
        }

        /// <summary>
        /// Determines whether the ApplyFilterCommand can execute. Always true.
        /// </summary>
        /// <returns>True.</returns>
        private bool CanApplyFilterExecute()
        {
            return true;
        }

        /// <summary>
        /// Builds the filter expression.
        /// </summary>
        /// <returns>The expression.</returns>
        private List<SimpleExpressionBase> BuildFilterExpression()
        {
            List<SimpleExpressionBase> expressionsList = new List<SimpleExpressionBase>();
            if (SelectedItem == null)
            {
                // With no selection and no text, the remembered filters are reused. If there are
                // none, the list is empty.
                if (string.IsNullOrEmpty(LookupText))
                {
                    if (_mruExpression.Count > 0)
                    {
                        expressionsList.AddRange(_mruExpression);
                    }
                    return expressionsList;
                }
                List<string> lookupNames = EntityDescriber.ParseLookupString(LookupText);
                // When the text parses into several parts, the first part is passed as the first
                // argument. The full text is always the second argument.
                if (lookupNames.Count > 1)
                {
                    expressionsList = CreateSimpleExpression(lookupNames[0], LookupText);
                }
                else
                {
                    expressionsList = CreateSimpleExpression(LookupText, LookupText);
                }
            }
            else if (_mruExpression.Count > 0 && _allRegions.Count > 1)
            {
                expressionsList.AddRange(_mruExpression);
            }

            return expressionsList;
        }

        /// <summary>
        /// Returns true if ExpressionEditor should show the filter created
        /// </summary>
        /// <returns>True if the expression editor should be expanded.</returns>
        private bool ShowExpressionEditor()
        {
            bool isExpanded = false;
            if (SelectedItem == null)
            {
                // A null LookupText does not expand the editor here, although
                // BuildFilterExpression treats null and empty alike.
                if (_mruExpression.Count > 0 && LookupText == string.Empty)
                {
                    isExpanded = true;
                }
            }
            else
            {
                if (_mruExpression.Count > 0)
                {
                    isExpanded = true;
                }
            }
            return isExpanded;
        }

        /// <summary>
        /// Obtains all regions in the parent chain
        /// </summary>
        /// <param name="region">The region whose parents are collected.</param>
        /// <returns>The parent regions, nearest first.</returns>
        private static List<Region> GetParentRegions(Region region)
        {
            List<Region> ret = new List<Region>();
            // This walks up to the root, nearest parent first. The chain must end in a null
            // ParentRegion, or this loop does not terminate.
            while (region.ParentRegion != null)
            {
                ret.Add(region.ParentRegion);
                region = region.ParentRegion;
            }

            return ret;
        }

        /// <summary>
        /// Recursively removes child regions
        /// </summary>
        /// <param name="parentEntityKey">The entity key of the parent region.</param>
        /// <param name="selectableRegions">The list the child regions are removed from.</param>
        private void RemoveChildRegions(long parentEntityKey, List<Region> selectableRegions)
        {
            // ToList takes a snapshot, because regions are removed from the same list during the
            // loop. Only descendants are removed, never the region whose key is passed in. For
            // example, with A→B→C, removing under A drops B and then, recursively, C.
            foreach (var region in selectableRegions.Where(r => r.ParentRegion?.EntityKey == parentEntityKey).ToList())
            {
                selectableRegions.Remove(region);

                //With self removed, continue with its own children
                RemoveChildRegions(region.EntityKey, selectableRegions);
            }
        }

        #endregion

        internal void ClearFilterExpression()
        {
            // After clearing, a lookup with no text and no selection builds no filter.
            _mruExpression.Clear();
        }
    }
}
