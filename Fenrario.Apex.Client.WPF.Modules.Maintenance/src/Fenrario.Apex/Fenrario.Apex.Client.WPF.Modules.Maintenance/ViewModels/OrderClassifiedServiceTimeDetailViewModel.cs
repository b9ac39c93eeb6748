namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;
    using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

    /// <summary>
    /// The OrderClassifiedServiceTimeDetailViewModel is a view model class that wraps a
    /// ServiceTimeDetailViewModel and supports editing properties that only belong to the
    /// OrderClassifiedServiceTimeDetail entities.
    /// </summary>
    /// <typeparam name="T">This view model supports the OrderClassifiedServiceTimeDetail and it's derived types.</typeparam>
    public class OrderClassifiedServiceTimeDetailViewModel<T> : EntityViewModel<T>
        where T : OrderClassifiedServiceTimeDetail
    {
        #region Fields

        private OrderClass _orderClass;
        private Collection<T> _existingEntities;
        private string _orderClassLookupText = String.Empty;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// The inner service time view model is built here around the injected days view model. The
        /// days checked in Validate and ValidateRequired are read through it.
        /// </summary>
        public OrderClassifiedServiceTimeDetailViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel)
            : base(ProjectResources.ServiceTimeDetailTitle)
        {
            ServiceTimeDetailViewModel = new ServiceTimeDetailViewModel<T>(daysOfTheWeekViewModel);
            AddChild(ServiceTimeDetailViewModel);
        }

        #endregion // Constructors

        #region Public properties

        public ServiceTimeDetailViewModel<T> ServiceTimeDetailViewModel { get; set; }

        /// <summary>
        /// An OrderClass pick list is bound to this property.
        /// </summary>
        public OrderClass OrderClass
        {
            get
            {
                return _orderClass;
            }
            set
            {
                // As in other order class pickers, notification fires only on a reference change.
                // A non-null value also refreshes the lookup text without raising
                // OrderClassLookupText.
                if (_orderClass != value)
                {
                    _orderClass = value;
                    OnPropertyChanged("OrderClass");
                }

                // Assigning null keeps the old lookup text, which lets Validate report typed text
                // that matched no order class.
                if (value != null)
                {
                    _orderClassLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// A lookup grid is bound to this property for OrderClass.
        /// </summary>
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

        #endregion // Public properties

        /// <summary>
        /// Performs any validation on the content of the ServiceTimeDetail being viewed.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"></see> detailing the result of the validation</returns>
        public override ValidationResult Validate()
        {
            // Since the OrderClass pick list/lookup text box are both visible, we can enter
            // an invalid order class in the lookup text box, which won't bind back to the pick
            // list, leaving the OrderClass null. Provide an appropriate message in that case.
            ValidationResult result = new ValidationResult(true, null);
            if (OrderClass == null && !String.IsNullOrEmpty(OrderClassLookupText))
            {
                return new ValidationResult(
                    false,
                    String.Format(
                        CoreResources.InvalidPropertyTitleFormat,
                        CoreResources.OrderClassTitle));
            }
            
            // Runs only when the lookup text is empty or an order class is set. An empty lookup
            // with no order class reaches this validator as null.
            result = OrderClassifiedServiceTimeDetail.OrderClassValidator.Validate(OrderClass, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Days are read from the inner view model's days view model, the same source
            // PrepareItem uses.
            result = ServiceTimeDetail.DaysOfWeekValidator.Validate(ServiceTimeDetailViewModel.DaysOfTheWeekViewModel.DaysOfWeek, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateRequired();

            return result;
        }

        public override void Populate(T item, EntityEditState editState, Collection<T> existingEntities)
        {
            // Don't pass existing entities to the base method. The base Populate checks the existing
            // entities to see if they're the same as the one being populated. And that check
            // fails for derived types anyway because the cast to T used in the base method doesn't
            // look at the dynamic type of the item. In our case we do our own handling anyway
            // so we don't need the base functionality.
            base.Populate(item, editState, null);

            // An order class that is marked deleted is not shown. The model starts with none, and
            // PrepareItem will then write null back to the item.
            if (item.OrderClass != null &&
                item.OrderClass.IsDeleted == true)
            {
                OrderClass = null;
            }
            else
            {
                OrderClass = item.OrderClass;
            }

            // The inner view model gets its own copy. A null input becomes an empty collection
            // there, while _existingEntities keeps the null.
            Collection<T> cast = new Collection<T>();
            if (existingEntities != null)
            {
                foreach (T entity in existingEntities)
                {
                    cast.Add(entity);
                }
            }

            // Populate the ServiceTimeDetail-specific view model.
            ServiceTimeDetailViewModel.Populate(item, editState, cast);
            // The original collection is kept for ValidateRequired. A null collection turns the
            // uniqueness check off.
            _existingEntities = existingEntities;

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref T item)
        {
            base.PrepareItem(ref item);
            // The order class is written first, and then the inner view model fills the same item.
            item.OrderClass = OrderClass;
            ServiceTimeDetailViewModel.PrepareItem(ref item);

            HasUnsavedChanges = false;
        }

        private ValidationResult ValidateRequired()
        {
            bool isValid = false;

            if (_existingEntities == null)
            {
                return new ValidationResult(true, null);
            }

            foreach (T entity in _existingEntities)
            {
                // This is a conflict when another entity has the same order class and shares at
                // least one day. For example, class 3 on Mon–Fri and class 3 on Sat–Sun pass, but
                // adding class 3 on Fri fails. The isValid flag is set to true when such a
                // conflict is found.
                if (entity.EntityKey != this.EntityKey &&
                    entity.OrderClassEntityKey == OrderClass.EntityKey &&
                    entity.Days.HasSharedDays(ServiceTimeDetailViewModel.DaysOfTheWeekViewModel.DaysOfWeek))
                {
                    isValid = true;
                    break;
                }
            }
            if (isValid)
            {
                return new ValidationResult(false, ProjectResources.ServiceTimeDetailUniquenessError);
            }

            return new ValidationResult(true, null);
        }
    }
}
