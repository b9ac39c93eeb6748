namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using System.Windows.Input;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;

    /// <summary>
    /// Base for list view models that filter by a date range and by expressions built in the view
    /// configuration. It raises ExecuteQueryRequested with the combined filter converted to server
    /// expressions.
    /// </summary>
    public abstract class FilterViewModel<T> : ConfigurableListViewModel<T>
    {
        #region Lifecycle Methods

        public FilterViewModel(
            ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            ITitleViewModel titleViewModel,
            CorePersistableSettings persistableSettings,
            IUserMessageService userMessageService,
            ICustomLogger logger)
            : base(serverPersistableDataService, eventAggregator, container, titleViewModel, persistableSettings, userMessageService, logger)
        {
            // The backing fields are assigned directly in the constructor, so no PropertyChanged
            // fires while the object is being built.
            this.AllowFilterByDate = true;

            // Convert the dates to UTC as that is how dates come from the server
            this._startDate = this._endDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
            // Date filtering starts enabled with start and end set to today. Together with
            // _isDateRangeValid defaulting to false, the query command stays disabled until
            // IsDateRangeValid is set true.
            this._filterByDateRange = true;

            this.AllowFilterByExpression = true;

            this.ExecuteQueryCommand = new DelegateCommandEx(this.ExecuteQueryExecute, this.ExecuteQueryCanExecute, logger, true);

            // On every region context change, both dates are reset to today in the new region's
            // time zone. This discards any range the user picked.
            this.EventAggregator.GetEvent<RegionContextChangedEvent>().Subscribe(this.UpdateDateRangeTimezone);
        }

        #endregion

        #region Properties

        #region Date Filters

        /// <summary>
        /// The start date to filter by
        /// </summary>
        private object _startDate;
        public object StartDate
        {
            get
            {
                return this._startDate;
            }
            set
            {
                // This is a reference comparison on object. Two boxed DateTime values holding the
                // same date compare unequal, so assigning an equal date still raises
                // PropertyChanged.
                if (this._startDate != value)
                {
                    this._startDate = value;
                    this.OnPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// The end date to filter by
        /// </summary>
        private object _endDate;
        public object EndDate
        {
            get
            {
                return this._endDate;
            }
            set
            {
                if (this._endDate != value)
                {
                    // A null end date is replaced by today, so EndDate is never null after being
                    // set. StartDate has no such fallback, which is why ExecuteQueryCanExecute
                    // checks it.
                    if (value == null)
                    {
                        this._endDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
                    }
                    else
                    {
                        this._endDate = value;
                    }

                    this.OnPropertyChanged("EndDate");
                }
            }
        }


        /// <summary>
        /// Two new expressions are built on every read. Both test StartTime.Value with
        /// CompareByDate, giving an inclusive range: StartDate = EndDate = today keeps only items
        /// starting today.
        /// </summary>
        public List<SimpleExpressionBase> DateRangeExpressions
        {
            get
            {
                GreaterThanOrEqualToExpression startExpression =
                    new GreaterThanOrEqualToExpression
                    {
                        CompareByDate = true,
                        PropertyName = "StartTime.Value",
                        Value = this.StartDate
                    };

                LessThanOrEqualToExpression endExpression =
                    new LessThanOrEqualToExpression
                    {
                        CompareByDate = true,
                        PropertyName = "StartTime.Value",
                        Value = this.EndDate
                    };

                return new List<SimpleExpressionBase> { startExpression, endExpression };
            }
        }

        /// <summary>
        /// Controls when to use a date range
        /// </summary>
        private bool _filterByDateRange;
        public bool FilterByDateRange
        {
            get
            {
                return this._filterByDateRange;
            }
            set
            {
                if (this._filterByDateRange != value)
                {
                    this._filterByDateRange = value;
                    this.OnPropertyChanged("FilterByDateRange");
                    // The ExecuteQueryMessage getter depends on FilterByDateRange, so bindings to
                    // it must be refreshed as well.
                    this.OnPropertyChanged("ExecuteQueryMessage");
                }
            }
        }

        /// <summary>
        /// Nothing in this class computes this value. It must be set from outside, and the query
        /// command honours it only while FilterByDateRange is true.
        /// </summary>
        public bool IsDateRangeValid
        {
            get
            {
                return this._isDateRangeValid;
            }
            set
            {
                if (this._isDateRangeValid != value)
                {
                    this._isDateRangeValid = value;
                    this.OnPropertyChanged("IsDateRangeValid");
                }
            }
        }

        /// <summary>
        /// Backing field to determine if the date range is valid.
        /// </summary>
        private bool _isDateRangeValid;
        #endregion

        #region Query Execution Properties
        /// <summary>
        /// Backing field to determine if a query is currently executing.
        /// </summary>
        private bool _isQueryExecuting;

        public string ExecuteQueryMessage
        {
            get
            {
                // The custom message overrides the resource tooltip only while date filtering is
                // on and the message is non-empty. Otherwise the default tooltip is returned even
                // if a message was set.
                string executeQueryMessage = FilterControl.ExecuteQueryTooltip;
                
                if (this.FilterByDateRange && !String.IsNullOrEmpty(this._executeQueryMessage))
                {
                    executeQueryMessage = this._executeQueryMessage;
                }

                return executeQueryMessage;
            }
            set
            {
                // The comparison uses the raw field, not the getter, so a change can raise
                // PropertyChanged while the displayed text stays the default tooltip.
                if (this._executeQueryMessage != value)
                {
                    this._executeQueryMessage = value;
                    this.OnPropertyChanged("ExecuteQueryMessage");
                }
            }
        }

        /// <summary>
        /// Backing field to communicate any issues that will prevent the execute query event.
        /// </summary>
        private string _executeQueryMessage;

        /// <summary>
        /// The command for executing database queries
        /// </summary>
        public ICommand ExecuteQueryCommand { get; private set; }

        /// <summary>
        /// Whether a query is currently executing
        /// </summary>
        public bool IsQueryExecuting
        {
            get
            {
                return this._isQueryExecuting;
            }
            set
            {
                if (this._isQueryExecuting != value)
                {
                    this._isQueryExecuting = value;
                    this.OnPropertyChanged("IsQueryExecuting");
                }
            }
        }

        /// <summary>
        /// Event handler for notifying interested parties when a query execution is requested
        /// </summary>
        public event Action<ExecuteQueryArgs> ExecuteQueryRequested;

        /// <summary>
        /// Carries the expressions already converted by
        /// ExpressionTool.ConvertToServerExpressionList.
        /// </summary>
        public class ExecuteQueryArgs
        {
            public List<SimpleExpressionBase> Expressions { get; set; }
        }

        /// <summary>
        /// Allows the end user to search by date
        /// </summary>
        private bool _allowFilterByDate;
        public bool AllowFilterByDate
        {
            get
            {
                return this._allowFilterByDate;
            }
            set
            {
                if (this._allowFilterByDate != value)
                {
                    this._allowFilterByDate = value;
                    this.OnPropertyChanged("AllowFilterByDate");
                }
            }
        }

        /// <summary>
        /// Allows the end user to search using the expression builder
        /// </summary>
        private bool _allowFilterByExpression;
        public bool AllowFilterByExpression
        {
            get
            {
                return this._allowFilterByExpression;
            }
            set
            {
                if (this._allowFilterByExpression != value)
                {
                    this._allowFilterByExpression = value;
                    this.OnPropertyChanged("AllowFilterByExpression");
                }
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Opens the view configuration view, disabling column and sorting setup
        /// </summary>
        /// <param name="newView"></param>
        /// <param name="allowFilterSetup"></param>
        /// <param name="allowColumnSetup"></param>
        /// <param name="allowSortingSetup"></param>
        protected override void OpenNewViewConfigurationView(EntityViewConfiguration<T> newView, bool allowFilterSetup = true, bool allowColumnSetup = true, bool allowSortingSetup = true)
        {
            // The caller's flags are ignored. Filter setup is always allowed, while column and
            // sorting setup are always disabled.
            base.OpenNewViewConfigurationView(newView, true, false, false);
        }

        /// <summary>
        /// Constructs the search expression based on what the end user has entered for filters and dates.
        /// </summary>
        protected virtual List<SimpleExpressionBase> BuildExpressions()
        {
            // A new list is built so the active view configuration's own expression list is not
            // modified. View expressions come first, then the two date expressions.
            List<SimpleExpressionBase> expressions = new List<SimpleExpressionBase>();

            expressions.AddRange(this.ActiveViewConfiguration.Expressions);

            if (this.FilterByDateRange)
            {
                expressions.AddRange(this.DateRangeExpressions);
            }

            return expressions;
        }

        /// <summary>
        /// Raises the ExecuteQueryRequested event.
        /// </summary>
        protected virtual void ExecuteQueryExecute(object obj)
        {
            // The conversion runs even when no handler is attached to ExecuteQueryRequested.
            List<SimpleExpressionBase> expressions = ExpressionTool.ConvertToServerExpressionList(this.BuildExpressions());

            if (this.ExecuteQueryRequested != null)
            {
                this.ExecuteQueryRequested(new ExecuteQueryArgs() { Expressions = expressions });
            }
        }

        /// <summary>
        /// Determines whether a query execution request can take place. In most cases must be true to be a valid request.
        /// </summary>
        /// <param name="obj">The parameter used to determine if query execution is valid. In the base class, these do not apply. 
        /// Inherited classes may have additional checks required.</param>
        /// <returns>A boolean determining if the query may be executed.</returns>
        private bool ExecuteQueryCanExecute(object obj)
        {
            // With date filtering off, the command is always executable and the dates are ignored.
            // EndDate needs no check because its setter never stores null.
            if (this.FilterByDateRange)
            {
                return this.StartDate != null && this.IsDateRangeValid;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// When the region context changes, we need to update the start/end dates to be set in the new region's timezone
        /// </summary>
        /// <param name="payload">The event data object.</param>
        protected virtual void UpdateDateRangeTimezone(RegionContextChangedEventPayload payload)
        {
            // The assignment runs right to left: EndDate's setter gets the value first, then
            // StartDate's setter gets the same value, not EndDate's getter result. Both raise
            // PropertyChanged.
            this.StartDate = this.EndDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
        }

        #endregion
    }
}
