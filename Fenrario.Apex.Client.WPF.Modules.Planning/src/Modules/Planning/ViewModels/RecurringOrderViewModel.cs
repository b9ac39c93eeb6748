/*
 * Edits a recurring order whose form depends on its client order type, handing the type-specific
 * fields to one of two child view models, simple or transfer. Populate loads the base entity,
 * records the order's type and populates the matching child, which becomes
 * CurrentClientOrderViewModel. Changing the type later repopulates a child. When there are unsaved
 * changes it asks for confirmation first, and it reverts the type if the answer is not OK.
 * Validate goes through the current child before the base, and PrepareItem goes through the child
 * that matches the current type; any type other than simple or transfer throws.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class RecurringOrderViewModel : RegionBasedEntityViewModel<RecurringOrder>
    {
        #region Private Fields
        private Fenrario.Apex.Client.Common.Core.Models.ClientOrderType _currentClientOrderType;
        private bool _isNewOrder;
        /// <summary>
        /// Set on every write of CurrentClientOrderType, from whether the previous type was not
        /// None. A change away from None therefore sets the type without repopulating any child.
        /// </summary>
        private bool _childViewModelPopulateRequired;
        private readonly IUserMessageService _userMessageService;
        private bool _canEditClientOrderType;
        #endregion

        #region Constructors

        public RecurringOrderViewModel(ITitleViewModel titleInfo,
            IUserMessageService userMessageService,
            IEntityViewModel<SimpleRecurringOrder> simpleOrderViewModel,
            IEntityViewModel<TransferRecurringOrder> transferRecurringOrderViewModel)
        {
            // Set title
            titleInfo.Title = ProjectResources.RecurringOrdersTitle;

            _userMessageService = userMessageService;

            SimpleRecurringOrderViewModel = simpleOrderViewModel;
            TransferRecurringOrderViewModel = transferRecurringOrderViewModel;

            // Both children are registered up front, while only one is made current later by the
            // populate step.
            AddChild(SimpleRecurringOrderViewModel);
            AddChild(TransferRecurringOrderViewModel);

            ClientOrderTypes = new List<string>(EnumeratorTool.GetLocalizedValueCollection<ClientOrderType>(true, false));
        }
        #endregion

        #region Childs
        public IEntityViewModel<SimpleRecurringOrder> SimpleRecurringOrderViewModel { get; set; }
        public IEntityViewModel<TransferRecurringOrder> TransferRecurringOrderViewModel { get; set; }

        /// <summary>
        /// Assigned in the generic populate step and null until the first populate, in which case
        /// Validate checks only the base.
        /// </summary>
        public Fenrario.Apex.Client.WPF.Foundation.ViewModels.EditableViewModel CurrentClientOrderViewModel { get; private set; }
        #endregion

        #region Public Properties
        public ClientOrderType CurrentClientOrderType
        {
            get { return _currentClientOrderType; }
            set
            {
                // Evaluated from the old value, before the equality check, so even a write of the
                // same value updates this flag.
                _childViewModelPopulateRequired = _currentClientOrderType != ClientOrderType.None;
                if (_currentClientOrderType != value)
                {
                    var previousClientOrderType = _currentClientOrderType;
                    _currentClientOrderType = value;
                    OnPropertyChanged("CurrentClientOrderType");

                    if (_childViewModelPopulateRequired)
                    {
                        // Defaults to OK, so with no unsaved changes the repopulation goes ahead
                        // without asking.
                        var result = System.Windows.MessageBoxResult.OK;
                        if (HasUnsavedChanges)
                        {
                            result = _userMessageService.ShowMessage(Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.RecurringOrderEditView.ChangeOrderTypeConfirmationTitle, null, null);
                        }
                        if (result == System.Windows.MessageBoxResult.OK)
                        {
                            // Populates the child for the new type from a fresh RecurringOrder,
                            // which the overload replaces with a new instance of the matching
                            // subtype when its ClientType differs.
                            PopulateClientOrderViewModel();
                        }
                        else
                        {
                            // When the answer is not OK, the old type is restored and the
                            // notification is raised again, so bindings read back the previous
                            // value.
                            _currentClientOrderType = previousClientOrderType;
                            OnPropertyChanged("CurrentClientOrderType");
                        }
                    }
                }
            }
        }

        public List<string> ClientOrderTypes { get; set; }
        public bool IsNewOrder
        {
            get { return _isNewOrder; }
            set
            {
                if (_isNewOrder != value)
                {
                    _isNewOrder = value;
                    OnPropertyChanged("IsNewOrder");
                }
            }
        }
        public bool CanEditClientOrderType
        {
            get { return _canEditClientOrderType; }
            set
            {
                if (_canEditClientOrderType != value)
                {
                    _canEditClientOrderType = value;
                    OnPropertyChanged("CanEditClientOrderType");
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Populates the client order view model matching the current client order type with a new or the given order.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <param name="existingOrders">The existing orders.</param>
        private void PopulateClientOrderViewModel
            (RecurringOrder order = null, IEnumerable<RecurringOrder> existingOrders = null)
        {
            // A null order becomes a new RecurringOrder. In each case, an order whose ClientType
            // differs from the current type is replaced by a new instance of that type's subclass,
            // so the passed order is only kept when the types match.
            order = order ?? new RecurringOrder();
            switch (CurrentClientOrderType)
            {
                case Common.Core.Models.ClientOrderType.Simple:
                    order = order.ClientType != CurrentClientOrderType
                                ? new SimpleRecurringOrder()
                                : order;
                    PopulateClientOrderViewModel(order, existingOrders, SimpleRecurringOrderViewModel);
                    break;
                case Common.Core.Models.ClientOrderType.Transfer:
                    order = order.ClientType != CurrentClientOrderType
                                ? new TransferRecurringOrder()
                                : order;
                    PopulateClientOrderViewModel(order, existingOrders, TransferRecurringOrderViewModel);
                    break;
                default:
                    // Any other value, such as None, has no child view model to populate.
                    throw new NotImplementedException();
            }
        }

        private void PopulateClientOrderViewModel<T>(RecurringOrder order, IEnumerable<RecurringOrder> existingEntities, IEntityViewModel<T> viewModel)
            where T : RecurringOrder
        {
            // Stays null when no existing entities are given; otherwise only entries of type T are
            // copied, so the child sees only orders of its own kind.
            Collection<T> existingItems = null;
            if (existingEntities != null)
            {
                existingItems = new Collection<T>();
                foreach (var existingOrder in existingEntities.OfType<T>())
                {
                    existingItems.Add(existingOrder);
                }
            }

            // Goes through the property setter. When the order's ClientType equals the current
            // value nothing changes; otherwise the setter may prompt and run its own repopulation
            // before this child is populated.
            CurrentClientOrderType = order.ClientType;
            viewModel.Populate(order as T, EditState, existingItems);
            // The as cast leaves the current child null if the view model is not an
            // EditableViewModel.
            CurrentClientOrderViewModel = viewModel as EditableViewModel;
        }
        #endregion

        #region Entity ViewModel Overrides
        /// <summary>
        /// Gets the identifier validator.
        /// </summary>
        /// <value>The identifier validator.</value>
        public override Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator
        {
            get { return RecurringOrder.IdentifierValidator; }
        }

        /// <summary>
        /// Validates the current client order view model, then the base entity.
        /// </summary>
        /// <returns>The first failing validation result, or the base result.</returns>
        public override ValidationResult Validate()
        {
            if (CurrentClientOrderViewModel != null)
            {
                ValidationResult salesOrderResult = CurrentClientOrderViewModel.Validate();
                // A failing child result is returned at once, so base validation only runs once
                // the child is valid.
                if (!salesOrderResult.IsValid) return salesOrderResult;
            }

            return base.Validate();
        }

        /// <summary>
        /// Populates the specified item to view model.
        /// </summary>
        /// <param name="itemToPopulate">The item to view model.</param>
        /// <param name="state">The state.</param>
        /// <param name="existingEntities">The existing orders.</param>
        public override void Populate(RecurringOrder itemToPopulate, EntityEditState state, Collection<RecurringOrder> existingEntities)
        {
            // The wait service scope is disposed when the block ends, including when populating
            // throws.
            using (new ApplicationWaitService())
            {
                // This first base call gets no existing entities and sees the item before an
                // Undefined type is replaced; the second call below repeats it with the final item
                // and the existing entities.
                base.Populate(itemToPopulate, state, null as Collection<RecurringOrder>);
                if (itemToPopulate.Type == OrderType.Undefined)
                {
                    // An order of Undefined type is replaced by a new simple order, dropping the
                    // passed instance for the rest of this populate.
                    itemToPopulate = new SimpleRecurringOrder();
                }
                // Any state other than Existing counts as new, while only New lets the type be
                // changed below.
                IsNewOrder = state != EntityEditState.Existing;

                base.Populate(itemToPopulate, state, existingEntities);

                // Setting the type first may already repopulate a child through the setter; the
                // next line then populates the matching child with the actual item and the
                // existing entities.
                CurrentClientOrderType = itemToPopulate.ClientType;
                PopulateClientOrderViewModel(itemToPopulate, existingEntities);

                // Cleared after population, so the loaded state starts with no unsaved changes.
                HasUnsavedChanges = false;
                CanEditClientOrderType = state == EntityEditState.New;
            }
        }

        public override void PrepareItem(ref Common.Core.Models.RecurringOrder item)
        {
            switch (CurrentClientOrderType)
            {
                case Common.Core.Models.ClientOrderType.Simple:
                    {
                        // The item is replaced by a SimpleRecurringOrder built from it, and that
                        // instance is then passed by reference to the child's PrepareItem.
                        item = new SimpleRecurringOrder(item);
                        var order = item as SimpleRecurringOrder;
                        SimpleRecurringOrderViewModel.PrepareItem(ref order);
                        break;
                    }

                case Common.Core.Models.ClientOrderType.Transfer:
                    {
                        // Same pattern for transfer orders: the item becomes a
                        // TransferRecurringOrder built from it before the transfer child prepares
                        // it.
                        item = new TransferRecurringOrder(item);

                        var order = item as TransferRecurringOrder;
                        TransferRecurringOrderViewModel.PrepareItem(ref order);
                        break;
                    }

                default:
                    throw new NotImplementedException();
            }


            // The base prepares the item after the child, and unsaved changes are cleared
            // afterwards.
            base.PrepareItem(ref item);
            HasUnsavedChanges = false;
        }
        #endregion
    }
}
