/*
 * Keeps a filter's expressions as a tree of view models: composite view models group query
 * (comparison) view models and may nest further composites. Setting Expressions from a loaded
 * filter creates a composite view model for each top-level composite. Reading Expressions walks
 * the tree and rebuilds each composite's Expressions array from its children. Reading
 * ExpressionViewModels never returns an empty list, because the getter adds an empty And
 * composite. Turning advanced mode off flattens every comparison into one And composite once the
 * user confirms, whenever more than one composite exists. Validation recurses through the same
 * tree and checks each comparison's operator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class ExpressionsViewModel<T> : EditableViewModel, IExpressionsViewModel<T>
    {
        #region Private Members

        private IUnityContainer _container;
        private IUserMessageService _userMessageService;
        private Boolean _isAdvancedFilter = false;
        private Boolean _allowBasicFilter = false;
        /// <summary>
        /// Backing list. Code that must not trigger the default And composite (OnDispose, Validate
        /// and the flatten step) uses this field instead of ExpressionViewModels.
        /// </summary>
        private ObservableCollection<IBaseViewModel> _expressionViewModels = new ObservableCollection<IBaseViewModel>();

        #endregion

        #region Constructors

        //This View Model is sort of a pseudo composite viewmodel, it holds composite viewmodels.
        public ExpressionsViewModel(IUnityContainer container, ICustomLogger logger, IUserMessageService userMessageService)
        {
            _container = container;
            _userMessageService = userMessageService;
            // Setting true goes through the property but leaves IsAdvancedFilter false, so the
            // view model starts in basic mode.
            AllowBasicFilter = true; 
        }

       
        protected override void OnDispose()
        {
            base.OnDispose();
            // Uses the field, so disposing never creates a default composite just to dispose it.
            if (_expressionViewModels != null)
            {
                foreach (var item in _expressionViewModels) item.Dispose();
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Recurses so that each nested composite has its own Expressions array rebuilt before it
        /// is added, which builds the tree bottom-up. Children of any other view-model type are
        /// skipped. For example, And[a, Or[b, c]] sets Or.Expressions to [b, c] and adds a, then
        /// Or, to the list.
        /// </summary>
        private void AddCompositeExpressionViewModelToList(List<SimpleExpressionBase> list, ICompositeExpressionViewModel<T> viewModel)
        {
            foreach (var item in viewModel.AllViewModels)
            {
                if (item is ICompositeExpressionViewModel<T>)
                {
                    var vm = item as ICompositeExpressionViewModel<T>;
                    var expressions = new List<SimpleExpressionBase>();
                    AddCompositeExpressionViewModelToList(expressions, vm);
                    vm.CompositeExpression.Expressions = expressions.ToArray();
                    list.Add(vm.CompositeExpression);
                }
                else if (item is IQueryExpressionViewModel<T>)
                {
                    var vm = item as IQueryExpressionViewModel<T>;
                    list.Add(vm.Expression);
                }
            }
        }

        /// <summary>
        /// Wires the same three handlers the flatten step wires and appends the view model. Unlike
        /// that path, it does not set IsFirst.
        /// </summary>
        private ICompositeExpressionViewModel<T> AddCompositeExpression(CompositeExpressionBase expression)
        {
            var vm = _container.Resolve<ICompositeExpressionViewModel<T>>();
            vm.ComparisonExpressionType = typeof(T);
            vm.ContainerMappingName = this.ContainerMappingName;
            vm.CompositeExpression = expression;
            vm.Delete += ExpressionViewModel_Delete;
            vm.PropertyChanged += ExpressionViewModel_PropertyChanged;
            vm.RemovingQueryExpression += CompositeViewModel_RemovingQueryExpression;

            _expressionViewModels.Add(vm);
            return vm;
        }

        /// <summary>
        /// Returns the comparisons of all leaves in depth-first order and adds one to the counter
        /// for each nested composite. The caller adds one for each top-level composite. For
        /// example, a top-level And holding a and Or[b, c] returns [a, b, c] with a total of 2.
        /// </summary>
        private List<ComparisonExpressionBase> GetComparisonExpressions(ICompositeExpressionViewModel<T> viewModel, ref int totalCompositeExpressions)
        {
            var comparisonExpressions = new List<ComparisonExpressionBase>();
            foreach (var item in viewModel.AllViewModels)
            {
                if (item is ICompositeExpressionViewModel<T>)
                {
                    comparisonExpressions.AddRange(GetComparisonExpressions(item as ICompositeExpressionViewModel<T>, ref totalCompositeExpressions));
                    totalCompositeExpressions += 1;
                }
                else if (item is IQueryExpressionViewModel<T>)
                {
                    var vm = item as IQueryExpressionViewModel<T>;
                    comparisonExpressions.Add(vm.Expression);
                }
            }
            return comparisonExpressions;
        }

        #endregion

        #region Event Handlers

        void ExpressionViewModel_Delete(object sender, EventArgs e)
        {
            // Raised before the removal and for any sender type. Removal reads the list through
            // the getter, so if it empties, the next read adds a fresh And composite.
            if (RemovingCompositeExpression != null) RemovingCompositeExpression();
            //Remove it
            if (sender is ICompositeExpressionViewModel<T>)
                ExpressionViewModels.Remove(sender as ICompositeExpressionViewModel<T>);
            else if (sender is IQueryExpressionViewModel<T>)
                ExpressionViewModels.Remove(sender as IQueryExpressionViewModel<T>);
            OnPropertyChanged("IsAdvancedFilter");
        }

        void CompositeViewModel_RemovingQueryExpression()
        {
            // Relays a child composite's event to this view model's subscribers.
            if (RemovingQueryExpression != null) RemovingQueryExpression();
        }

        void ExpressionViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //remove IsSelected dependency on expression view models
            if (e.PropertyName != "IsSelected")
            {
                OnPropertyChanged("Expressions");
            }
        }

      
        #endregion
        #region Public Properties

        public ObservableCollection<IBaseViewModel> ExpressionViewModels
        {
            get
            {
                // Any read, bindings included, can add a composite here and hook its handlers.
                if (_expressionViewModels.Count <= 0)
                {
                    AddCompositeExpression(new AndExpression());
                }
                return _expressionViewModels;
            }
            private set
            {
                _expressionViewModels = value;
            }
        }

        public event Action RemovingQueryExpression;

        public event Action RemovingCompositeExpression;

        public Boolean IsAdvancedFilter
        {
            get
            {
                return _isAdvancedFilter;
            }
            set
            {
                // Turning the mode on skips straight to storing the flag and notifying; only
                // turning it off can restructure the list.
                if (!value)
                {
                    //We are turning advanced filter is off.
                    var comparisonExpressions = new List<ComparisonExpressionBase>();
                    var totalCompositeExpressions = 0;
                    foreach (var item in ExpressionViewModels)
                    {
                        if (item is ICompositeExpressionViewModel<T>)
                        {
                            comparisonExpressions.AddRange(GetComparisonExpressions(item as ICompositeExpressionViewModel<T>, ref totalCompositeExpressions));
                            totalCompositeExpressions++;
                        }
                        else if (item is IQueryExpressionViewModel<T>)
                        {
                            var vm = item as IQueryExpressionViewModel<T>;
                            comparisonExpressions.Add(vm.Expression);
                        }
                    }
                    // A single top-level composite holding only comparisons gives a total of 1 and
                    // is left as it is. Answering No returns before the flag changes, so it stays
                    // true and no notification is raised.
                    if (totalCompositeExpressions > 1)
                    {
                        //Warn user that clicking on advanced filter will remove the grouping
                        if (_userMessageService.AskQuestion(ProjectResources.RemoveAdvancedFilterMessage, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            //Don't turn off advanced filter
                            return;
                        }

                        //Create a new non-advanced expression
                        _expressionViewModels.Clear();
                        var newvm = _container.Resolve<ICompositeExpressionViewModel<T>>();
                        newvm.ComparisonExpressionType = typeof(T);
                        newvm.ContainerMappingName = this.ContainerMappingName;
                        newvm.CompositeExpression = new AndExpression();
                        newvm.IsFirst = true;
                        newvm.Delete += ExpressionViewModel_Delete;
                        newvm.PropertyChanged += ExpressionViewModel_PropertyChanged;
                        newvm.RemovingQueryExpression += CompositeViewModel_RemovingQueryExpression;

                        //Add basic filter items to advanced filter
                        if (comparisonExpressions.Count > 0)
                        {
                            // Comparisons are re-added in the depth-first order
                            // GetComparisonExpressions returned them; with none collected, the
                            // command adds one blank comparison instead.
                            foreach (var expression in comparisonExpressions)
                            {
                                newvm.AddComparisonExpression(expression);
                            }
                        }
                        else
                        {
                            //Add a new expression
                            newvm.AddComparisonExpressionCommand.Execute(null);
                        }
                        // Added through the field after it is fully built, so the getter does not
                        // add its own default composite in the meantime.
                        _expressionViewModels.Add(newvm);
                    }
                }
                _isAdvancedFilter = value;
                OnPropertyChanged("ExpressionViewModels");
                OnPropertyChanged("IsAdvancedFilter");
            }
        }

        public Boolean AllowBasicFilter {
            get
            {
                return _allowBasicFilter;
            }
            set
            {
                _allowBasicFilter = value;
                // Only false forces advanced mode on; setting true leaves the current mode
                // unchanged.
                if (!AllowBasicFilter)
                {
                    this.IsAdvancedFilter = true; //Set advanced filter to default if basic filter is disabled
                }

                OnPropertyChanged("AllowBasicFilter");
            }
        }

        public String ContainerMappingName { get; set; }

        public String DefaultRegionTimeZoneDescription
        {
            get
            {
                // Read on every get from the current region's base time zone; nothing is cached
                // here.
                return SingleRegionContext.CurrentRegionBaseTimeZone.GetAttributes().Description;
            }
        }

        #endregion

        #region Interface Members
        
        //Everytime this is called (bindings), it requests ExpressionViewModels, which will create a new one if there are none.
        public SimpleExpressionBase[] Expressions
        {
            get
            {
                // Reads through ExpressionViewModels, so an empty list yields a single empty And.
                // Each composite expression object has its Expressions array overwritten in place
                // before it is returned.
                var expressions = new List<SimpleExpressionBase>();
                foreach (var item in ExpressionViewModels)
                {
                    //CompositeExpression
                    if (item is ICompositeExpressionViewModel<T>)
                    {
                        var vm = item as ICompositeExpressionViewModel<T>;
                        var localExpressions = new List<SimpleExpressionBase>();
                        AddCompositeExpressionViewModelToList(localExpressions, vm);
                        vm.CompositeExpression.Expressions = localExpressions.ToArray();
                        expressions.Add(vm.CompositeExpression);
                    }
                    else if (item is IQueryExpressionViewModel<T>)
                    {
                        var vm = item as IQueryExpressionViewModel<T>;
                        expressions.Add(vm.Expression);
                    }
                }
                return expressions.ToArray();
            }
            set
            {
                //This needs to be called from parent when it is loaded
                if (value != null)
                {
                    foreach (var item in value)
                    {
                        if (item is CompositeExpressionBase)
                        {
                            var vm = AddCompositeExpression(item as CompositeExpressionBase);
                            foreach (var expr in vm.AllViewModels)
                            {
                                if (expr is ICompositeExpressionViewModel<T>) //If it contains a composite expression, it is advanced filter.
                                {
                                    // Writes the field directly, so there is no change
                                    // notification and no flatten prompt. A composite nested one
                                    // level down marks the filter as advanced, and nothing here
                                    // resets the flag to false.
                                    _isAdvancedFilter = true;
                                    break;
                                }
                            }      
                        }
                    }
                }
            }
        }

        public override ValidationResult Validate()
        {
            //Validates all of the comparison expressions for having an operator
            return ValidateExpressionViewModels(_expressionViewModels);
        }

        private ValidationResult ValidateExpressionViewModels(IEnumerable<IBaseViewModel> viewModels)
        {
            foreach (var item in viewModels)
            {
                if (item is IQueryExpressionViewModel<T>)
                {
                    var vm = item as IQueryExpressionViewModel<T>;
                    // Checks operators depth-first with the current UI culture and returns the
                    // first failure immediately.
                    var result = ComparisonExpressionBase.OperatorExpression.Validate(vm.ExpressionOperator, CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                    {
                        return result;
                    }
                }
                else if (item is ICompositeExpressionViewModel<T>)
                {
                    var result = ValidateExpressionViewModels((item as ICompositeExpressionViewModel<T>).AllViewModels);
                    if (!result.IsValid)
                    {
                        return result;
                    }
                }
            }
            // Reached only when every comparison in the tree passed.
            return new ValidationResult(true, null);
        }

        public void Clear()
        {
            // The getter first adds a default composite to an empty list, which is then cleared
            // along with the rest. The Expressions notification makes bound readers add a new
            // default composite.
            ExpressionViewModels.Clear();
            OnPropertyChanged("Expressions");
        }

        #endregion
    }
}
