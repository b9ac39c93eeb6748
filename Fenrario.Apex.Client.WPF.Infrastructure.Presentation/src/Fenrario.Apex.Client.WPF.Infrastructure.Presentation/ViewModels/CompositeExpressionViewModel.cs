/*
 * Backs one group node of a query-builder tree. A group combines its children with match-all
 * (AndExpression) or match-any (OrExpression) logic, and its children are comparison-row view
 * models and nested group view models, both resolved from the Unity container and held in
 * AllViewModels. Assigning CompositeExpression loads an existing expression tree by creating child
 * view models recursively, and the commands add blank rows or nested groups of the opposite logic.
 * A child's Delete event removes it from AllViewModels, whose change handler re-marks which child
 * is first. Child property changes are re-raised as CompositeExpression changes, so edits deep in
 * the tree reach the root.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Unity;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class CompositeExpressionViewModel<T> : BaseViewModel, ICompositeExpressionViewModel<T>where T : class
    {
        /// <summary>
        /// Holds the matching key from CompositeExpressionTypes, not the instance passed to the
        /// setter; the passed expression's children are represented only through AllViewModels.
        /// </summary>
        private CompositeExpressionBase _compositeExpression;
        private readonly ICustomLogger _logger;
        private bool _isExpanded = true;
        private readonly IUnityContainer _container;

        public CompositeExpressionViewModel(IUnityContainer container, ICustomLogger logger)
        {
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            DeleteCommand = new DelegateCommandEx(DeleteCommandExecute, _logger, true);
            AddComparisonExpressionCommand = new DelegateCommandEx(AddComparisonExpressionCommandExecute, _logger, true);
            AddCompositeExpressionCommand = new DelegateCommandEx(AddCompositeExpressionCommandExecute, _logger, true);
            AllViewModels = new ObservableCollection<IBaseViewModel>();
            // Subscribed here so every add, insert or remove recomputes IsFirst on the children.
            AllViewModels.CollectionChanged += ViewModels_CollectionChanged;
            CompositeExpressionTypes = new ObservableCollection<KeyValuePair<CompositeExpressionBase, string>>();
            // These two instances are the only values CompositeExpression can hold, since its
            // setter looks up a key by runtime type.
            CompositeExpressionTypes.Add(new KeyValuePair<CompositeExpressionBase, string>(new AndExpression(),
                ProjectResources.MatchAllCaption));
            CompositeExpressionTypes.Add(new KeyValuePair<CompositeExpressionBase, string>(new OrExpression(),
                ProjectResources.MatchAnyCaption));
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            if (AllViewModels != null)
            {
                // If a child is another instance of this class, its own OnDispose continues down
                // its subtree.
                foreach (var baseViewModel in AllViewModels)
                {
                    baseViewModel.Dispose();
                }
            }
        }

        #region Commands
        
        private void DeleteCommandExecute()
        {
            if (Delete != null)
            {
                // Raised with null args; when this group was created by a parent's
                // AddCompositeExpression, that parent's CompositeViewModel_Delete removes it from
                // the parent's AllViewModels.
                Delete(this, null);
            }
        }

        private void AddComparisonExpressionCommandExecute()
        {
            // Null gives a blank row appended at the end, because no expression is assigned and no
            // anchor row is given.
            AddComparisonExpression(null);
        }

        private void AddCompositeExpressionCommandExecute()
        {
            // Nests the opposite logic: an Or group gets an And child and an And group gets an Or
            // child. If CompositeExpression is null, nothing is added.
            if (CompositeExpression is OrExpression)
            {
                AddCompositeExpression(new AndExpression(), true);
            }
            else if (CompositeExpression is AndExpression)
            {
                AddCompositeExpression(new OrExpression(), true);
            }
        }
        #endregion

        #region Events Handlers

        private void CompositeViewModel_Delete(object sender, EventArgs e)
        {
            // Removing raises CollectionChanged, which reassigns IsFirst, so when the first child
            // is deleted the next one becomes first.
            AllViewModels.Remove(sender as ICompositeExpressionViewModel<T>);
        }
        private void QueryExpressionViewModel_Delete(object sender, EventArgs e)
        {
            if (RemovingQueryExpression != null)
            {
                // Fires while the row is still in AllViewModels, and the event carries no argument
                // identifying the row.
                RemovingQueryExpression();
            }
            AllViewModels.Remove(sender as IQueryExpressionViewModel<T>);
        }

        private void QueryExpressionViewModel_AddNewComparisonExpression(object sender, EventArgs e)
        {
            // A row asking for a new comparison gets one inserted directly below it.
            AddComparisonExpression(null, sender as IQueryExpressionViewModel<T>);
        }
        
        private void ViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Example: after removing the first of [A, B, C], B now at index 0 gets IsFirst true
            // and C gets false. Children of neither interface are skipped.
            for (var i = 0; i < AllViewModels.Count; i++)
            {
                var expressionViewModel = AllViewModels[i];
                if (i == 0)
                {
                    if (expressionViewModel is ICompositeExpressionViewModel<T>)
                    {
                        (expressionViewModel as ICompositeExpressionViewModel<T>).IsFirst = true;
                    }
                    else if (expressionViewModel is IQueryExpressionViewModel<T>)
                    {
                        (expressionViewModel as IQueryExpressionViewModel<T>).IsFirst = true;
                    }
                }
                else
                {
                    if (expressionViewModel is ICompositeExpressionViewModel<T>)
                    {
                        (expressionViewModel as ICompositeExpressionViewModel<T>).IsFirst = false;
                    }
                    else if (expressionViewModel is IQueryExpressionViewModel<T>)
                    {
                        (expressionViewModel as IQueryExpressionViewModel<T>).IsFirst = false;
                    }
                }
            }
            OnPropertyChanged("AllViewModels");
        }

        private void ExpressionViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores IsSelected; every other child change is re-raised as CompositeExpression,
            // and since a parent subscribes to this view model in turn, the notice climbs to the
            // root.
            if (e.PropertyName != "IsSelected")
            {
                OnPropertyChanged("CompositeExpression");
            }
        }

        #endregion

        private void AddComparisonExpression(ComparisonExpressionBase expression,IQueryExpressionViewModel<T> indexViewModel)
        {
            // A non-empty ContainerMappingName selects a named container registration for the row
            // view model.
            var newQueryExpressionViewModel = ContainerMappingName != string.Empty
                ? _container.Resolve<IQueryExpressionViewModel<T>>(ContainerMappingName)
                : _container.Resolve<IQueryExpressionViewModel<T>>();
            newQueryExpressionViewModel.ParentViewModel = this;
            newQueryExpressionViewModel.Delete += QueryExpressionViewModel_Delete;
            newQueryExpressionViewModel.AddNewComparisonExpression += QueryExpressionViewModel_AddNewComparisonExpression;
            if (expression != null)
            {
                newQueryExpressionViewModel.Expression = expression;
            }
            // Example: with [A, B, C] and anchor B at index 1, 1 + 1 = 2 < 3, so the row is
            // inserted at 2, giving [A, B, new, C]. Anchor C gives 3 >= 3 and appends. An anchor
            // not in the list gives IndexOf -1, so a non-empty list receives the row at index 0.
            if (indexViewModel == null || AllViewModels.IndexOf(indexViewModel) + 1 >= AllViewModels.Count)
            {
                AllViewModels.Add(newQueryExpressionViewModel);
            }
            else
            {
                AllViewModels.Insert(AllViewModels.IndexOf(indexViewModel) + 1, newQueryExpressionViewModel);
            }
            newQueryExpressionViewModel.PropertyChanged += ExpressionViewModel_PropertyChanged;
            OnPropertyChanged("AllViewModels");
        }

        public void AddComparisonExpression(ComparisonExpressionBase expression)
        {
            AddComparisonExpression(expression,null);
        }
        
        public void AddCompositeExpression(CompositeExpressionBase expression, bool createBlankComparisonExpression = true)
        {
            var newCompositeViewModel = _container.Resolve<ICompositeExpressionViewModel<T>>();
            // Copied before CompositeExpression is assigned, because that setter immediately
            // creates the child's rows, and those rows are resolved using ContainerMappingName.
            newCompositeViewModel.ComparisonExpressionType = ComparisonExpressionType;
            newCompositeViewModel.ContainerMappingName = ContainerMappingName;
            newCompositeViewModel.CompositeExpression = expression;
            newCompositeViewModel.ParentViewModel = this;
            newCompositeViewModel.Delete += CompositeViewModel_Delete;
            AllViewModels.Add(newCompositeViewModel);
            // Loading from the CompositeExpression setter passes false. The blank row is also
            // skipped when the assigned expression already produced children.
            if (createBlankComparisonExpression && newCompositeViewModel.AllViewModels.Count == 0)
            {
                newCompositeViewModel.AddComparisonExpressionCommand.Execute(null);
            }
            newCompositeViewModel.PropertyChanged += ExpressionViewModel_PropertyChanged;
            OnPropertyChanged("AllViewModels");
        }
        
        public CompositeExpressionBase CompositeExpression
        {
            get { return _compositeExpression; }
            set
            {
                // First throws if no entry has exactly the same runtime type, and a null value
                // throws on GetType, so only values whose type is exactly AndExpression or
                // OrExpression are accepted.
                _compositeExpression = CompositeExpressionTypes.First(e => e.Key.GetType() == value.GetType()).Key;
                // Children are appended without clearing AllViewModels, so assigning twice adds
                // the rows again.
                if (value.Expressions != null)
                {
                    foreach (var expression in value.Expressions)
                    {
                        if (expression is CompositeExpressionBase)
                        {
                            AddCompositeExpression(expression as CompositeExpressionBase,false);
                        }
                        else if (expression is ComparisonExpressionBase)
                        {
                            AddComparisonExpression(expression as ComparisonExpressionBase);
                        }
                    }
                }
                // The tooltip is derived from CompositeExpression, so it is announced along with
                // it.
                OnPropertyChanged("CompositeExpressionTooltip");
                OnPropertyChanged("CompositeExpression");
            }
        }
        public ObservableCollection<IBaseViewModel> AllViewModels { get; set; }
        
        #region Commands

        public ICommand DeleteCommand { get; private set; }
        public ICommand AddComparisonExpressionCommand { get; private set; }
        public ICommand AddCompositeExpressionCommand { get; private set; }
        #endregion

        #region Events

        public event EventHandler Delete;
        public event Action RemovingQueryExpression;
        #endregion

        #region Bindable Properties

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                // Raises no PropertyChanged, unlike the other settable bindable properties here.
                _isExpanded = value;
            }
        }

        public bool IsSelected
        {
            // Always reads false. The setter discards the value and only raises a change, so a
            // binding re-reads false.
            get { return false; }
            set
            {
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsFirst { get; set; }

        public bool CanDelete
        {
            get
            {
                // Only nested groups, which have a parent, can be deleted; the root group cannot.
                if (ParentViewModel != null)
                {
                    return true;
                }
                return false;
            }
        }

        public ObservableCollection<KeyValuePair<CompositeExpressionBase, string>> CompositeExpressionTypes { get; private set; }
        public string CompositeExpressionTooltip
        {
            get
            {
                // Fills the resource format with the match-all or match-any caption, and returns
                // null when no expression is set.
                if (CompositeExpression is AndExpression)
                {
                    return string.Format(ProjectResources.CompositeGroupTooltip, ProjectResources.MatchAllCaption);
                }
                if (CompositeExpression is OrExpression)
                {
                    return string.Format(ProjectResources.CompositeGroupTooltip, ProjectResources.MatchAnyCaption);
                }
                return null;
            }
        }

        /// <summary>
        /// Copied to nested groups in AddCompositeExpression; this class reads it nowhere else.
        /// </summary>
        public Type ComparisonExpressionType { get; set; }
        public ICompositeExpressionViewModel<T> ParentViewModel { get; set; }
        public string ContainerMappingName {get; set;}
        
        #endregion
    }
}
