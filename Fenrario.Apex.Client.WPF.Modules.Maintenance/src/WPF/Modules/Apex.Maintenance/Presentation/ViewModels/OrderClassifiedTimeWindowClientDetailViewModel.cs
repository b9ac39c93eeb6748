/*
 * Edits a time window detail tied to an order class by wrapping a TimeWindowClientDetailViewModel
 * that handles the days of week and daily times. Populate keeps the full sibling list, sets
 * OrderClass, and hands the inner view model only the siblings with the same order class key.
 * Changing OrderClass later recomputes that filtered set, so conflict checks follow the chosen
 * class. Validate runs lookup text, order class, days of week, conflict, window limit and service
 * window checks in turn, returning the first failure. PrepareItem writes the order class, then
 * lets the inner view model fill the same item.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Microsoft.Practices.Unity;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class OrderClassifiedTimeWindowClientDetailViewModel : EntityViewModel<OrderClassifiedTimeWindowClientDetail>
    {
        #region Members

        /// <summary>
        /// The order class
        /// </summary>
        private OrderClass _orderClass;

        /// <summary>
        /// The existing entities
        /// </summary>
        private Collection<OrderClassifiedTimeWindowClientDetail> _existingEntities;

        /// <summary>
        /// The order class look up text
        /// </summary>
        private string _orderClassLookupText = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderClassifiedTimeWindowClientDetailViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="daysOfTheWeek">The days of the week.</param>
        /// <param name="openCloseTime">The open close time.</param>
        /// <param name="logger">The logger.</param>
        public OrderClassifiedTimeWindowClientDetailViewModel(
            IUnityContainer container,
            IDaysOfTheWeekViewModel daysOfTheWeek,
            IDailyTimePeriodViewModel openCloseTime,
            ICustomLogger logger)
            : base(ProjectResources.TimeWindowDetailTitle)
        {
            // The inner view model is built here from the injected dependencies, so it uses the
            // days-of-week and time period view models passed to this constructor.
            TimeWindowClientDetailViewModel = new TimeWindowClientDetailViewModel(container, daysOfTheWeek, openCloseTime, logger);
            AddChild(TimeWindowClientDetailViewModel);
        }

        #endregion
        #region Properties

        /// <summary>
        /// The Model
        /// </summary>
        public TimeWindowClientDetailViewModel TimeWindowClientDetailViewModel { get; set; }

        /// <summary>
        /// Gets or sets the order class.
        /// </summary>
        /// <value>
        /// The order class.
        /// </value>
        public OrderClass OrderClass
        {
            get
            {
                return _orderClass;
            }

            set
            {
                // Only a different value refreshes the inner view model's ExistingEntities;
                // assigning the same class again skips the refresh and the notification.
                if (_orderClass != value)
                {
                    _orderClass = value;
                    // A null class yields an empty collection, so no siblings are compared until a
                    // class is chosen.
                    TimeWindowClientDetailViewModel.ExistingEntities = GetExistingTimeWindowClientDetails(_orderClass);
                    OnPropertyChanged("OrderClass");
                }

                // The lookup text follows a non-null class even when the class did not change; on
                // null it keeps whatever was typed, which Validate uses to spot text that matched
                // no class.
                if (value != null)
                {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the order class look up text.
        /// </summary>
        /// <value>
        /// The order class look up text.
        /// </value>
        public string OrderClassLookupText
        {
            get
            {
                return _orderClassLookupText;
            }

            set
            {
                if (_orderClassLookupText != value)
                {
                    _orderClassLookupText = value;
                    OnPropertyChanged("OrderClassLookupText");
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// When overridden in a derived class, validates the item.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult(true, null);
            // Typed text with no resolved class, for example "XYZ" with OrderClass null, fails as
            // an invalid order class before the order class validator runs.
            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
            {
                return new ValidationResult(false, String.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.OrderClassTitle));
            }

            result = OrderClassifiedTimeWindowClientDetail.OrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Reads the days from the inner view model's child, since this view model holds no
            // days of its own.
            result = TimeWindowClientDetail.DaysOfWeekValidator.Validate(TimeWindowClientDetailViewModel.DaysOfTheWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // The inner view model compares against the siblings of the current order class
            // supplied through ExistingEntities or Populate.
            if (TimeWindowClientDetailViewModel.HasConflicts())
            {
                return new ValidationResult(false, ProjectResources.OrderClassifiedTimeWindowClientDetailUniquenessError);
            }

            if (TimeWindowClientDetailViewModel.HasExceededServiceWindowsLimit())
            {
                // The limit in the message is a literal here and is not read from the inner view
                // model.
                string message = string.Format(ProjectResources.OrderClassifiedServiceWindowsLimitError, 14);
                return new ValidationResult(false, message);
            }

            // The last check's result is returned as is, valid or not.
            result = TimeWindowClientDetailViewModel.ValidateSeviceWindows();

            return result;
        }

        /// <summary>
        /// Populates the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="editState">State of the edit.</param>
        /// <param name="existingEntities">The existing entities.</param>
        public override void Populate(OrderClassifiedTimeWindowClientDetail item, EntityEditState editState, Collection<OrderClassifiedTimeWindowClientDetail> existingEntities)
        {
            // The base receives null; the sibling list is kept in this class's own field and
            // filtered by order class before being handed on.
            base.Populate(item, editState, null);
            _existingEntities = existingEntities;

            // A deleted order class is dropped, so the user must pick another and the inner view
            // model starts with an empty sibling set.
            if (item.OrderClass != null && item.OrderClass.IsDeleted)
            {
                OrderClass = null;
            }
            else
            {
                OrderClass = item.OrderClass;
            }

            // Passes the filtered siblings again, as Populate's own argument, after the OrderClass
            // setter already refreshed them.
            TimeWindowClientDetailViewModel.Populate(item, editState, GetExistingTimeWindowClientDetails(OrderClass));

            // Cleared last so the assignments made while loading do not leave the item marked as
            // edited.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public override void PrepareItem(ref OrderClassifiedTimeWindowClientDetail item)
        {
            base.PrepareItem(ref item);
            item.OrderClass = OrderClass;
            // The item is copied into a base-typed variable because a ref argument must match the
            // parameter type; it refers to the same object, so the inner view model fills this
            // item, unless it replaces the reference, which item would not see.
            TimeWindowClientDetail timeWindowDetail = item;
            TimeWindowClientDetailViewModel.PrepareItem(ref timeWindowDetail);

            HasUnsavedChanges = false;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Gets the existing time window client details.
        /// </summary>
        /// <param name="orderClass">The order class.</param>
        /// <returns></returns>
        private Collection<TimeWindowClientDetail> GetExistingTimeWindowClientDetails(OrderClass orderClass)
        {
            Collection<TimeWindowClientDetail> results = new Collection<TimeWindowClientDetail>();
            // Either null gives an empty collection, never null.
            if (orderClass != null && _existingEntities != null)
            {
                foreach (OrderClassifiedTimeWindowClientDetail existingEntity in _existingEntities)
                {
                    // With a class key of 7, only siblings whose OrderClassEntityKey is 7 are
                    // kept.
                    if (existingEntity.OrderClassEntityKey == orderClass.EntityKey)
                    {
                        results.Add(existingEntity);
                    }
                }
            }

            return results;
        }

        #endregion
    }
}
