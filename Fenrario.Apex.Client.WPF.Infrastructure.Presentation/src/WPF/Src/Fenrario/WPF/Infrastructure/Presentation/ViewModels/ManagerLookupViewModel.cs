/*
 * A lookup view model for User entities that turns the typed lookup text into filter expressions
 * and loads matching items into its list view model. LookupEntity drives the flow:
 * BuildFilterExpression first reads the previously stored expressions, ApplyFilter then replaces
 * that stored list with the new ones, and ShowExpressionEditor reads the updated list to decide
 * whether the editor is expanded. The _filteringApplied flag gates ApplyFilter. ResetFilter and
 * the apply-filter command clear that flag, and ClearFilterExpression empties the stored list. The
 * list view model is initialized once, on whichever of InitializeListViewModel or LookupEntity
 * runs first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{ 
    /// <summary>
    /// View model for looking up a manager.
    /// </summary>
    public class ManagerLookupViewModel : EntityLookupViewModel<User>
    {
        private bool _allowRefresh;
        private bool _modelIsInitialized;
        /// <summary>
        /// When true, ApplyFilter does nothing, so the stored expressions stay as they were until
        /// ResetFilter or ApplyFilterExecute clears this flag.
        /// </summary>
        private bool _filteringApplied;
        /// <summary>
        /// Holds the inner expressions of the last applied filter. A lookup with no new text, or
        /// one with a selected item, reuses them, and they decide whether the editor is shown.
        /// </summary>
        private readonly List<SimpleExpressionBase> _mruExpression = new List<SimpleExpressionBase>();
       
        /// <summary>
        /// Instantiates a new instance of the <see cref="ManagerLookupViewModel"/>.
        /// </summary>
        public ManagerLookupViewModel(IEntityListViewModel<User> viewModel, IEventAggregator eventAggregator,
            ICustomLogger logger, IExpressionsViewModel<User> expressionsViewModel, IUnityContainer container) :
            base(viewModel, eventAggregator, logger, expressionsViewModel, container)
        {
            // Each command's can-execute check returns true, so the commands are never disabled.
            SelectItemCommand = new DelegateCommandEx(SelectItemExecute, CanSelectItemExecute, logger);
            ApplyFilterCommand = new DelegateCommandEx(ApplyFilterExecute, CanApplyFilterExecute, logger);
            RefreshItemsCommand = new DelegateCommandEx(RefreshItemsExecute, CanRefreshItemsExecute, logger);
        }

        /// <summary>
        /// Gets or sets whether refreshing is allowed.
        /// </summary>
        public bool AllowRefresh
        {
            get
            {
                return _allowRefresh;
            }
            set
            {
                _allowRefresh = value;
                OnPropertyChanged("AllowRefresh");
            }
        }

        #region Commands
        /// <summary>
        /// Gets the SelectItemCommand.
        /// </summary>
        public ICommand SelectItemCommand { get; private set; }

        /// <summary>
        /// Gets the ApplyFilterCommand.
        /// </summary>
        public ICommand ApplyFilterCommand { get; private set; }

        /// <summary>
        /// Gets the RefreshItemsCommand.
        /// </summary>
        public ICommand RefreshItemsCommand { get; private set; }
        #endregion

        /// <summary>
        /// Initializes the ListViewModel
        /// </summary>
        public void InitializeListViewModel()
        {
            // This flag is shared with LookupEntity, so Initialize runs at most once whichever
            // path comes first.
            if (!_modelIsInitialized)
            {
                ListViewModel.Initialize();
                _modelIsInitialized = true;
            }
        }

        /// <summary>
        /// Resets the Filter
        /// </summary>
        public void ResetFilter()
        {
            _filteringApplied = false;
        }

        /// <summary>
        /// Filter the entities by lookup string.
        /// </summary>
        public void LookupEntity()
        {
            // The old editor rows are cleared so they do not remain beside the replacement
            // expression set.
            ExpressionsViewModel.ExpressionViewModels.Clear();
            // All built expressions go into one composite as the only entry, which is the shape
            // ApplyFilter's cast of index 0 depends on.
            ExpressionsViewModel.Expressions =
                new SimpleExpressionBase[] {new OrExpression {Expressions = BuildFilterExpression().ToArray()}};
            // Once a filter has been applied, later lookups leave the stored expressions unchanged
            // until the flag is cleared. Example: type "abc", clear the text, type "xyz": the
            // stored list still holds the "abc" expression.
            ApplyFilter();

            // The first lookup initializes the list. Later lookups only reload ItemsSource from
            // GetEntities.
            if (!_modelIsInitialized)
            {
                ListViewModel.Initialize();
                _modelIsInitialized = true;
            }
            else
            {
                ListViewModel.ItemsSource = ListViewModel.GetEntities();
            }

            // This runs after ApplyFilter, so the decision sees the expressions just stored.
            ExpressionEditorIsExpanded = ShowExpressionEditor();
        }

        protected override void OnDispose()
        {
            base.OnDispose();
        }

        /// <summary>
        /// Select items from list.
        /// </summary>
        private void SelectItemExecute()
        {
        }

        /// <summary>
        /// Apply filters.
        /// </summary>
        private void ApplyFilterExecute()
        {
            // Clearing the flag first forces ApplyFilter to re-read the current expressions even
            // if a filter was applied before.
            _filteringApplied = false;
            ApplyFilter();
        }

        /// <summary>
        /// Applies the filter.
        /// </summary>
        private void ApplyFilter()
        {
            if (!_filteringApplied)
            {
                // Clear followed by AddRange replaces the contents in place. The readonly field
                // keeps the same list instance.
                _mruExpression.Clear();
                _mruExpression.AddRange(((CompositeExpressionBase)ExpressionsViewModel.Expressions[0]).Expressions);

                if (_mruExpression.Any())
                {
                      ExpressionTool.ConvertToServerExpressionList(ExpressionsViewModel.Expressions).ToArray();
                }

                // The flag is set even when no expressions were stored, so an empty filter also
                // counts as applied.
                _filteringApplied = true;
            }
        }

        /// <summary>
        /// Refresh entities in list.
        /// </summary>
        private void RefreshItemsExecute()
        {
            // Refresh is delegated to the list view model's own command with the argument false.
            ListViewModel.RefreshItemsCommand.Execute(false);
        }

        /// <summary>
        /// Gets whether the RefreshItemsExecute command can be executed.
        /// </summary>
        /// <returns><see langword="true"/> when OK to execute.</returns>
        private bool CanRefreshItemsExecute()
        {
            return true;
        }

        /// <summary>
        /// Gets whether the SelectItemCommand can execute.
        /// </summary>
        /// <returns><see langword="true"/> when OK to execute.</returns>
        private bool CanSelectItemExecute()
        {
            return true;
        }

        private bool CanApplyFilterExecute()
        {
            return true;
        }

        /// <summary>
        /// With no selection and empty text, the stored expressions are returned. With no selection
        /// and text such as "abc" that parses to one part, one expression is built from "abc"
        /// twice. With two or more parts, the first part is paired with the full text. With a
        /// selected item, the stored expressions are returned, or an empty list if there are none.
        /// </summary>
        private List<SimpleExpressionBase> BuildFilterExpression()
        {
            List<SimpleExpressionBase> output = new List<SimpleExpressionBase>();
            if (SelectedItem == null)
            {
                if (string.IsNullOrEmpty(LookupText))
                {
                    //on fresh lookup's get the grid started
                    if(_mruExpression.Count > 0)
                    {
                        output.AddRange(_mruExpression);
                    }

                    return output;
                }

                var lookupParts = EntityDescriber.ParseLookupString(LookupText);
                if(lookupParts.Count > 1)
                {
                    // The returned list replaces output rather than being appended to it.
                    output = CreateSimpleExpression(lookupParts[0], LookupText);
                }
                else
                {
                    output = CreateSimpleExpression(LookupText, LookupText);
                    //build default expression from LookupText;
                }
            }
            else if (_mruExpression.Count > 0)
            {
                output.AddRange(_mruExpression);
            }

            return output;
        }

        /// <summary>
        /// Returns true only when stored expressions exist and either an item is selected or the
        /// lookup text is exactly the empty string. A null text with no selection gives false,
        /// although BuildFilterExpression treats null and empty alike.
        /// </summary>
        private bool ShowExpressionEditor()
        {
            bool showEditor = false;
            if (SelectedItem == null)
            {
                if(_mruExpression.Count > 0 && LookupText == string.Empty)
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
    
        private static List<Region> GetParentRegions(Region region)
        {
            var parentRegions = new List<Region>();
            while (region.ParentRegion != null)
            {
                parentRegions.Add(region.ParentRegion);
                region = region.ParentRegion;
            }

            return parentRegions;
        }

        private void RemoveChildRegions(long parentEntityKey, List<Region> selectableRegions)
        {
            var toRemove = selectableRegions.Where(r => r.ParentRegion != null && r.ParentRegion.EntityKey == parentEntityKey)
                .ToList();

            foreach (var region in toRemove)
            {
                selectableRegions.Remove(region);
                RemoveChildRegions(region.EntityKey, selectableRegions);
            }
        }

        internal void ClearFilterExpression()
        {
            // Only the stored expressions are emptied, and _filteringApplied is left as it is. A
            // later empty-text lookup then builds no expressions, and the editor stays collapsed.
            _mruExpression.Clear();
        }

    }
}
