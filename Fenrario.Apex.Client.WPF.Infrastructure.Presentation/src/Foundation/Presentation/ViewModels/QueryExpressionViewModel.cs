/*
 * Backs one editable row of a query filter: the user picks a queryable column of entity type T and
 * an operator, and the row holds the matching comparison expression and its literal. The
 * constructor loads column descriptors from the Unity container, keeps the queryable ones sorted
 * by title and records each one's property type. The column's type picks which operator strings
 * are offered. Choosing an operator swaps the expression for an instance of the matching class and
 * carries over its property name, value and date flag. Delete and add requests are raised as
 * events for whatever owns the row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using ComparisonExpressionBase = Fenrario.Apex.Client.Common.Core.Models.ComparisonExpressionBase;
using Length = Fenrario.Base.Measurement.Length;
using Speed = Fenrario.Base.Measurement.Speed;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class QueryExpressionViewModel<T> : BaseViewModel, IQueryExpressionViewModel<T>
    {
        /// <summary>
        /// Maps a property type to the operator strings offered for it; filled once by
        /// CreateOperators, and the Object entry is the fallback that Operators returns when no
        /// better list is found.
        /// </summary>
        private readonly Dictionary<Type, List<string>> _operatorsDictionary = new Dictionary<Type, List<string>>();

        /// <summary>
        /// Localized operator captions; operators are identified by these display strings
        /// everywhere, both in the lists offered to the view and when ExpressionOperator maps a
        /// string to an expression class.
        /// </summary>
        private readonly string EqualTo = ProjectResources.EqualToExpressionDescriptor;
        private readonly string GreaterThan = ProjectResources.GreaterThanExpressionDescriptor;
        private readonly string GreaterThanOrEqualTo = ProjectResources.GreaterThanOrEqualToExpressionDescriptor;
        private readonly string LessThan = ProjectResources.LessThanExpressionDescriptor;
        private readonly string LessThanOrEqualTo = ProjectResources.LessThanOrEqualToExpressionDescriptor;
        private readonly string Like = ProjectResources.LikeExpressionDescriptor;
        private readonly string Contains = ProjectResources.ContainsExpressionDescriptor;
        private readonly string BeginsWith = ProjectResources.BeginsWithExpressionDescriptor;
        private readonly string EndsWith = ProjectResources.EndsWithExpressionDescriptor;

        private readonly string NotEqualTo = ProjectResources.NotEqualToExpressionDescriptor;
        private readonly string NotContains = ProjectResources.NotContainsExpressionDescriptor;
        private readonly string NotBeginsWith = ProjectResources.NotBeginsWithExpressionDescriptor;
        private readonly string NotEndsWith = ProjectResources.NotEndsWithExpressionDescriptor;

        /// <summary>
        /// Maps a descriptor Identifier to its PropertyType, for queryable columns only; Operators
        /// reads it to find the selected column's type.
        /// </summary>
        protected Dictionary<string, Type> PropertyTypes;
        private ComparisonExpressionBase _expression;
        private EntityPropertyDescriptor _selectedColumn;
        private ICustomLogger _logger;
        private bool _isFirst;
        /// <summary>
        /// Query field name for which several matching columns are resolved to the first of them in
        /// the Expression setter.
        /// </summary>
        private const string _identifierProperty = "Identifier";
        private bool _isExpanded = true;
        private bool _isSelected = true;

        public QueryExpressionViewModel(IUnityContainer container, ICustomLogger logger)
        {
            // Field initializers have already set the operator captions by the time the
            // constructor body runs, so the lists built here hold real strings.
            CreateOperators();

            _logger = logger;
            _logger.SetLoggerName(GetType());

            PropertyTypes = new Dictionary<string, Type>();
            DeleteCommand = new DelegateCommandEx(DeleteCommandExecute, logger, true);
            AddComparisonExpressionCommand = new DelegateCommandEx(AddComparisonExpressionExecute, logger, true);

            // Initialize columns
            var propertyList = container.Resolve<EntityPropertyDescriptorList<T>>();
            // Columns start unsorted; only descriptors marked queryable are kept.
            Columns = new ObservableCollection<EntityPropertyDescriptor>();
            foreach (var pd in propertyList)
            {
                if (pd.IsQueryable)
                {
                    Columns.Add(pd);
                    // When two descriptors share an Identifier, the first one's type is kept, and
                    // Add would otherwise throw on the duplicate key.
                    if (!PropertyTypes.ContainsKey(pd.Identifier))
                        PropertyTypes.Add(pd.Identifier, pd.PropertyType);
                }
            }

            // Sort columns by title
            Columns = new ObservableCollection<EntityPropertyDescriptor>(Columns.OrderBy(c => c.Title));

            // Initialize the default value here
            var compositeExp = new EqualToExpression();
            // Expression is set before any column is chosen, so the SelectedColumn setter below
            // has an expression whose PropertyName it can fill in.
            Expression = compositeExp;
            // Needs at least one queryable property, since First throws on an empty collection;
            // selecting it fills in PropertyName and picks a valid operator.
            SelectedColumn = Columns.First();
        }

        /// <summary>
        /// Lists are grouped by kind: text-like types get the substring operators plus equality,
        /// ordered measures and numbers get equality and ordering, and types such as Country,
        /// CultureInfo, Boolean and Char get equality only.
        /// </summary>
        private void CreateOperators()
        {
            _operatorsDictionary.Add(typeof(string),
                new List<string> { Contains, NotContains, BeginsWith, NotBeginsWith, EndsWith, NotEndsWith, EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(ComparableList<string>),
                new List<string> { Contains, NotContains, BeginsWith, NotBeginsWith, EndsWith, NotEndsWith, EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(TimeSpan),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(TimeSpan?),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(DateTime),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(DateTime?),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(IDate),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(ITimeOfDay),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Length),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(LiquidVolume),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(FuelEconomy),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Weight),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Speed),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Distance),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(DistanceCost),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Coordinate),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Locality),
                new List<string> { Contains, NotContains, BeginsWith, NotBeginsWith, EndsWith, NotEndsWith, EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(Country),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(ComparableList<Country>),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(CultureInfo),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(Int32),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Int32?),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Double),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Double?),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(QualityPairedDistance),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(QualityPairedSize),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Boolean),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(Boolean?),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(AggregateRootEntity),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(IPercent),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo });
            _operatorsDictionary.Add(typeof(Char),
                new List<string> { EqualTo, NotEqualTo });
            _operatorsDictionary.Add(typeof(Char?),
                new List<string> { EqualTo, NotEqualTo });
            // The Object list is the only one with Like.
            _operatorsDictionary.Add(typeof(Object),
                new List<string> { EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, Like });
        }

        /// <summary>
        /// Returns the operator list for a property type, or null when nothing matches.
        /// </summary>
        private List<string> GetOperators(Type type)
        {
            //if the type is enum then type should comparable
            if (type.IsEnum)
            {
                // A new list is built for each enum call; the Contains checks done by callers
                // compare strings, so a fresh list still matches.
                return new List<string> { EqualTo, NotEqualTo };
            }

            // A key matches when it is the exact type or a base class of it; IsSubclassOf is false
            // for interfaces, so IDate, ITimeOfDay and IPercent match only when the property is
            // declared with that exact interface type.
            foreach (var t in _operatorsDictionary.Keys)
            {
                // Because every class derives from Object, a class not matched by a more specific
                // key may end up with the Object list; if several keys match, the one met first
                // while enumerating the keys wins.
                if (t == type || type.IsSubclassOf(t))
                    return _operatorsDictionary[t];
            }

            return null;
        }

        private void DeleteCommandExecute()
        {
            // Null sender arguments are never passed; the row itself is the sender and the event
            // args are null.
            if (Delete != null)
            {
                Delete(this, null);
            }
        }

        private void AddComparisonExpressionExecute()
        {
            if (AddNewComparisonExpression != null)
            {
                AddNewComparisonExpression(this, null);
            }
        }

        /// <summary>
        /// Selecting a column points the expression at its query field and clears the old literal.
        /// For example, moving from a string column with Contains to an Int32 column drops the
        /// value, and Contains is not in the Int32 list, so the operator falls back to EqualTo.
        /// </summary>
        public EntityPropertyDescriptor SelectedColumn
        {
            get
            {
                return _selectedColumn;
            }

            set
            {
                if (_selectedColumn != value)
                {
                    _selectedColumn = value;
                    OnPropertyChanged("SelectedColumn");

                    if (_selectedColumn != null)
                    {
                        // Clearing the value keeps a literal entered for the previous column from
                        // being applied to the new one.
                        Expression.PropertyName = _selectedColumn.QueryField;
                        Expression.Value = null;
                    }

                    // Operators already reflects the new column at this point, because it is
                    // computed from SelectedColumn on every read.
                    if (!Operators.Contains(ExpressionOperator))
                    {
                        // Setting ExpressionOperator replaces the expression object; the property
                        // name and the cleared value set above are copied into the new instance.
                        ExpressionOperator = Operators.First();
                        OnPropertyChanged("ExpressionOperator");
                    }

                    OnPropertyChanged("Operators");
                }
            }
        }

        /// <summary>
        /// Reads and writes the literal on the current expression; a change of operator or column
        /// replaces or clears it without raising this notification.
        /// </summary>
        public object ExpressionValue
        {
            get { return Expression.Value; }
            set
            {
                Expression.Value = value;
                OnPropertyChanged("ExpressionValue");
            }
        }

        /// <summary>
        /// Loads an existing expression into the row and works out which column it refers to from
        /// its PropertyName. The selection is changed through the field rather than the
        /// SelectedColumn setter, so the loaded value is not cleared.
        /// </summary>
        public ComparisonExpressionBase Expression
        {
            get
            {
                return _expression;
            }

            set
            {
                _expression = value;

                // Raised early because Operators depends on the selected column, which may change
                // below.
                OnPropertyChanged("Operators");

                if (value.PropertyName != null)
                {
                    // Several columns can share one query field, so the matches are collected
                    // first; with no match the current selection is left as it is.
                    var expressionColumns = Columns.Where(cd => cd.QueryField == value.PropertyName).ToList();
                    // This branch reads SelectedColumn.QueryField, so it needs a column to be
                    // selected already.
                    if (expressionColumns.Count() == 1 && SelectedColumn.QueryField != value.PropertyName)
                    {
                        _selectedColumn = expressionColumns.FirstOrDefault();
                        OnPropertyChanged("SelectedColumn");
                    }
                    else if (expressionColumns.Count() > 1)
                    {
                        // A column counts as a date or time column when its data type can hold an
                        // IDate or an ITimeOfDay value respectively.
                        EntityPropertyDescriptor dateCol = expressionColumns.FirstOrDefault(cd => cd.ColumnDataType.IsAssignableFrom(typeof(IDate)));
                        EntityPropertyDescriptor timeCol = expressionColumns.FirstOrDefault(cd => cd.ColumnDataType.IsAssignableFrom(typeof(ITimeOfDay)));
                        if (dateCol != null && timeCol != null)
                        {
                            // When the shared field has both a date and a time column, the literal
                            // decides: if its text is an XSD time, the time column is chosen,
                            // otherwise the date column.
                            _selectedColumn = DateTimeTool.IsXsdTime(value.Value.ToString()) ? timeCol : dateCol;
                        }
                        else if (expressionColumns.All(c => c.QueryField == _identifierProperty))
                        {
                            _selectedColumn = expressionColumns.FirstOrDefault();
                        }
                        // Raised even when neither case applied and the selection did not change.
                        OnPropertyChanged("SelectedColumn");
                    }

                    if (!Operators.Contains(ExpressionOperator))
                    {
                        // FirstOrDefault is used here, unlike in the SelectedColumn setter.
                        ExpressionOperator = Operators.FirstOrDefault();
                        OnPropertyChanged("ExpressionOperator");
                        OnPropertyChanged("Operators");
                    }
                }
                OnPropertyChanged("Expression");
            }
        }

        /// <summary>
        /// Always returns a list: the column's own list when its type is known and mapped,
        /// otherwise the Object list. It is recomputed on every read and never cached.
        /// </summary>
        public List<string> Operators
        {
            get
            {
                if (SelectedColumn != null)
                {
                    if (SelectedColumn.Identifier != null && PropertyTypes.ContainsKey(SelectedColumn.Identifier))
                    {
                        List<string> operatorList = GetOperators(PropertyTypes[SelectedColumn.Identifier]);
                        if (operatorList != null)
                            return operatorList;
                        else
                            return _operatorsDictionary[typeof(Object)];

                    }
                    else
                        return _operatorsDictionary[typeof(Object)];
                }

                return _operatorsDictionary[typeof(object)];
            }
        }

        public ICompositeExpressionViewModel<T> ParentViewModel { get; set; }

        public ObservableCollection<EntityPropertyDescriptor> Columns { get; set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand AddComparisonExpressionCommand { get; private set; }

        /// <summary>
        /// Maps the current expression class back to its caption, and returns null for any other
        /// class.
        /// </summary>
        public string ExpressionOperator
        {
            get
            {
                if (_expression is EqualToExpression)
                    return EqualTo;
                if (_expression is GreaterThanExpression)
                    return GreaterThan;
                if (_expression is GreaterThanOrEqualToExpression)
                    return GreaterThanOrEqualTo;
                if (_expression is LessThanExpression)
                    return LessThan;
                if (_expression is LessThanOrEqualToExpression)
                    return LessThanOrEqualTo;
                if (_expression is LikeExpression)
                    return Like;
                if (_expression is ContainsExpression)
                    return Contains;
                if (_expression is BeginsWithExpression)
                    return BeginsWith;
                if (_expression is EndsWithExpression)
                    return EndsWith;
                if (_expression is NotExpression<EqualToExpression>)
                    return NotEqualTo;
                if (_expression is NotExpression<ContainsExpression>)
                    return NotContains;
                if (_expression is NotExpression<BeginsWithExpression>)
                    return NotBeginsWith;
                if (_expression is NotExpression<EndsWithExpression>)
                    return NotEndsWith;

                return null;
            }

            // Builds a new expression of the class that matches the caption, then copies the
            // previous property name, literal and CompareByDate flag onto it. A caption that
            // matches none of them leaves the current expression in place, and the same values are
            // written back to it.
            set
            {
                string property = _expression.PropertyName;
                object literal = _expression.Value;
                bool compareByDate = _expression.CompareByDate;
                if (value == EqualTo)
                    _expression = new EqualToExpression();
                else if (value == GreaterThan)
                    _expression = new GreaterThanExpression();
                else if (value == GreaterThanOrEqualTo)
                    _expression = new GreaterThanOrEqualToExpression();
                else if (value == LessThan)
                    _expression = new LessThanExpression();
                else if (value == LessThanOrEqualTo)
                    _expression = new LessThanOrEqualToExpression();
                else if (value == Like)
                    _expression = new LikeExpression();
                else if (value == Contains)
                    _expression = new ContainsExpression();
                else if (value == BeginsWith)
                    _expression = new BeginsWithExpression();
                else if (value == EndsWith)
                    _expression = new EndsWithExpression();
                else if (value == NotEqualTo)
                    _expression = new NotExpression<EqualToExpression>();
                else if (value == NotContains)
                    _expression = new NotExpression<ContainsExpression>();
                else if (value == NotBeginsWith)
                    _expression = new NotExpression<BeginsWithExpression>();
                else if (value == NotEndsWith)
                    _expression = new NotExpression<EndsWithExpression>();

                _expression.PropertyName = property;
                _expression.Value = literal;
                _expression.CompareByDate = compareByDate;
                // Only Expression is announced here; callers that change the operator raise
                // ExpressionOperator themselves.
                OnPropertyChanged("Expression");
            }
        }

        public bool IsFirst
        {
            get
            {
                return _isFirst;
            }
            set
            {
                // Notifies only on a real change, unlike IsSelected, which notifies on every
                // assignment.
                if (_isFirst != value)
                {
                    _isFirst = value;
                    OnPropertyChanged("IsFirst");
                }
            }
        }
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                // Stores the flag without raising a change notification.
                _isExpanded = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Raised by DeleteCommand with this row as the sender.
        /// </summary>
        public event EventHandler Delete;

        /// <summary>
        /// Raised by AddComparisonExpressionCommand with this row as the sender.
        /// </summary>
        public event EventHandler AddNewComparisonExpression;
    }
}
