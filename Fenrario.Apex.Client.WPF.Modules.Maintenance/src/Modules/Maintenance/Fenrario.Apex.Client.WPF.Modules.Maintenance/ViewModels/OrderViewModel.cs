using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Represents the ViewModel that is used to deal with <see cref="Order"/>.
    /// </summary>
    public class OrderViewModel : RegionBasedEntityViewModel<Order>
    {
        #region Fields
        /// <summary>
        /// Used to determine which child view needs to be shown.
        /// </summary>
        private ClientOrderType _currentClientOrderType;

        /// <summary>
        /// Determines if this is a new Order.
        /// </summary>
        private bool _isNewOrder;

        /// <summary>
        /// Determines if the new clientOrderType View needs repopulation.
        /// </summary>
        private bool _childViewModelPopulateRequired;

        /// <summary>
        /// Used to show clientOrderType type confirmation in case of unsaved changes.
        /// </summary>
        private readonly IUserMessageService _userMessageService;
        #endregion

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderViewModel"/> class.
        /// </summary>
        /// <param name="titleInfo">The title info view model.</param>
        /// <param name="userMessageService">UIMessageService.</param>
        /// <param name="simpleOrderViewModel">SimpleOrderViewModel.</param>
        /// <param name="transferOrderViewModel">TransferOrderViewModel.</param>
        public OrderViewModel(ITitleViewModel titleInfo, IUserMessageService userMessageService, IEntityViewModel<SimpleOrder> simpleOrderViewModel, IEntityViewModel<TransferOrder> transferOrderViewModel)
        {
            titleInfo.Title = ProjectResources.OrdersTitle;
            _userMessageService = userMessageService;
            this.SimpleOrderViewModel = simpleOrderViewModel;
            this.TransferOrderViewModel = transferOrderViewModel;

            this.AddChild(SimpleOrderViewModel);
            this.AddChild(TransferOrderViewModel);

            this.ClientOrderTypes = new List<string>(EnumeratorTool.GetLocalizedValueCollection<ClientOrderType>(true, false));
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets SimpleOrderViewModel.
        /// </summary>
        public IEntityViewModel<SimpleOrder> SimpleOrderViewModel { get; set; }

        /// <summary>
        /// Gets or sets TransferOrderViewModel.
        /// </summary>
        public IEntityViewModel<TransferOrder> TransferOrderViewModel { get; set; }

        /// <summary>
        /// Gets the view model for Simple or Transfer order.
        /// </summary>
        public EditableViewModel CurrentClientOrderViewModel { get; private set; }

        /// <summary>
        /// Indicates wether the Last ViewModel is a Simple or Transfer view model.
        /// </summary>
        public bool LastIsSimple { get; set; }

        /// <summary>
        /// Gets or sets the type of client order.
        /// </summary>
        public ClientOrderType CurrentClientOrderType
        {
            get
            {
                return _currentClientOrderType;
            }

            set
            {
                // Evaluated against the old type, before it changes. Leaving None, which only
                // happens on the first assignment, skips the child populate here, so Populate
                // fills the child explicitly.
                _childViewModelPopulateRequired = _currentClientOrderType != ClientOrderType.None;
                if (_currentClientOrderType != value)
                {
                    var previousClientOrderType = _currentClientOrderType;
                    _currentClientOrderType = value;
                    // Raised before the confirmation, so the bound selector already shows the new
                    // type while the user decides.
                    OnPropertyChanged("CurrentClientOrderType", false);

                    if (_childViewModelPopulateRequired)
                    {
                        var resultMessage = MessageBoxResult.OK;
                        // Without unsaved changes no prompt is shown and the switch goes ahead as
                        // if confirmed.
                        if (this.HasUnsavedChanges)
                        {
                            resultMessage = _userMessageService.ShowMessage(OrderEditView.ChangeOrderTypeConfirmationTitle);
                        }

                        if (resultMessage == MessageBoxResult.OK)
                        {
                            // Called with no order, so the child gets a blank order of the new
                            // type. The nested populate assigns CurrentClientOrderType again, and
                            // the equality check above stops a second prompt when the type is
                            // unchanged.
                            PopulateClientOrderViewModel();
                        }
                        else
                        {
                            // Restores the field directly so the setter logic does not run again.
                            // The second notification moves the bound selector back to the old
                            // type.
                            _currentClientOrderType = previousClientOrderType;
                            OnPropertyChanged("CurrentClientOrderType", false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets client order types.
        /// </summary>
        public List<string> ClientOrderTypes { get; set; }

        /// <summary>
        /// Gets if this is a new Order, or an already existing Order.
        /// </summary>
        public bool IsNewOrder
        {
            get
            {
                return _isNewOrder;
            }

            set
            {
                if (_isNewOrder != value)
                {
                    _isNewOrder = value;
                    OnPropertyChanged("IsNewOrder", false);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Populates the order view model where the Order is of type Simple or Transfer.
        /// </summary>
        /// <param name="order">The order entity.</param>
        /// <param name="existingOrders">The existing orders.</param>
        private void PopulateClientOrderViewModel(Order order = null, IEnumerable<Order> existingOrders = null)
        {
            //If no order is given, use an empty order
            order = order ?? new Order();
            // Both casts require the injected children to be these concrete view models. Otherwise
            // 'as' yields null and the TabIndex reads below throw.
            var transferViewModel = this.TransferOrderViewModel as TransferOrderViewModel;
            var simpleViewModel = this.SimpleOrderViewModel as SimpleOrderViewModel;

            // Both indexes are read before either helper reassigns one, so each helper sees the
            // other tab's index as it was.
            var tabIndexSimple = simpleViewModel.TabIndex;
            var tabIndexTransfer = transferViewModel.TabIndex;

            switch (CurrentClientOrderType)
            {
                case ClientOrderType.Simple:
                    // The given order is kept only if its client type matches. Otherwise a blank
                    // instance of the selected type replaces it, so switching type discards the
                    // entered data.
                    order = order.ClientType == CurrentClientOrderType ? order : new SimpleOrder();
                    // Runs before LastIsSimple is updated, so the helper sees which tab was shown
                    // previously.
                    AssignSimpleOrderTabIndex(simpleViewModel, LastIsSimple, tabIndexTransfer);
                    PopulateClientOrderViewModel(order, existingOrders, this.SimpleOrderViewModel);
                    LastIsSimple = true;
                    break;
                case ClientOrderType.Transfer:
                    order = order.ClientType == CurrentClientOrderType ? order : new TransferOrder();
                    AssignTransferOrderTabIndex(transferViewModel, LastIsSimple, tabIndexSimple);
                    PopulateClientOrderViewModel(order, existingOrders, this.TransferOrderViewModel);
                    LastIsSimple = false;
                    break;
                // None or any other value throws, so this method must only run once a Simple or
                // Transfer type is set.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Assigns Simple Order TAb Index.
        /// </summary>
        /// <param name="SimpleOrderViewModel">View Model Simple Order</param>
        /// <param name="LastIsSimple">Boolean to know if last Simple Order. </param>
        /// <param name="tabIndexTransfer">Index of Transfer tab in OrderAddList</param>
        private void AssignSimpleOrderTabIndex(SimpleOrderViewModel SimpleOrderViewModel, bool LastIsSimple, int tabIndexTransfer)
        {
            // Only acts when switching from Transfer. The parameters shadow the properties of the
            // same name. Example: Transfer index 2 gives Simple 3, index 1 gives Simple 1.
            if (!LastIsSimple)
            {
                //+1 because we can increase the index of the Simple tab due to, optional entity being collapsed
                if (tabIndexTransfer >= 2)
                {
                    SimpleOrderViewModel.TabIndex = tabIndexTransfer + 1;
                }
                else
                {
                    SimpleOrderViewModel.TabIndex = tabIndexTransfer;
                }

            }
        }

        /// <summary>
        /// Assigns Transfer Order Tab Index.
        /// </summary>
        /// <param name="TransferOrderViewModel">Transfer Order ViewModel.</param>
        /// <param name="LastIsSimple">Boolean if last Simple Order.</param>
        /// <param name="tabIndexSimple">Index of Simple Tab in OrderAddList.</param>
        private void AssignTransferOrderTabIndex(TransferOrderViewModel TransferOrderViewModel, bool LastIsSimple, int tabIndexSimple)
        {
            // Only acts when switching from Simple. Example: Simple index 4 gives Transfer 3,
            // index 3 gives 2, index 2 gives 0, and indexes 0 and 1 carry over unchanged.
            if (LastIsSimple)
            {
                // -1 because we must decrease the index of the Transfer tab due to, optional entity being collapsed
                if (tabIndexSimple >= 3)
                {
                    TransferOrderViewModel.TabIndex = tabIndexSimple - 1;
                }
                else if (tabIndexSimple == 2)
                {
                    TransferOrderViewModel.TabIndex = 0;
                }
                else
                {
                    TransferOrderViewModel.TabIndex = tabIndexSimple;
                }

            }
        }

        /// <summary>
        /// Populates the given client order.
        /// </summary>
        /// <param name="order">The order entity.</param>
        /// <param name="existingEntities">Entities for identifier validation.</param>
        /// <param name="viewModel">View model.</param>
        private void PopulateClientOrderViewModel<T>(Order order, IEnumerable<Order> existingEntities, IEntityViewModel<T> viewModel) where T : Order
        {
            // Stays null when no existing entities are given. Otherwise it holds only entries of
            // type T, because OfType drops other subtypes and nulls.
            Collection<T> existingClientOrders = null;
            if (existingEntities != null)
            {
                existingClientOrders = new Collection<T>();
                foreach (T entry in existingEntities.OfType<T>())
                {
                    existingClientOrders.Add(entry);
                }
            }

            // During Populate the field already holds this type, so this assignment usually
            // changes nothing.
            CurrentClientOrderType = order.ClientType;
            // The child receives null if the order is not a T.
            viewModel.Populate(order as T, EditState, existingClientOrders);
            // Stays null if the child is not an EditableViewModel, and Validate then skips child
            // validation.
            CurrentClientOrderViewModel = viewModel as EditableViewModel;
        }

        /// <inheritDoc />
        public override IdentifierValidationRule IdentifierValidator
        {
            get
            {
                // Simple and Transfer orders share one identifier rule.
                return OrderBase.IdentifierValidator;
            }
        }

        /// <inheritDoc/>
        public override ValidationResult Validate()
        {
            // The child is validated first, and its first failure is returned before base
            // validation runs.
            if (CurrentClientOrderViewModel != null)
            {
                var orderTypeState = CurrentClientOrderViewModel.Validate();

                if (!orderTypeState.IsValid)
                {
                    return orderTypeState;
                }
            }

            return base.Validate();
        }

        /// <inheritDoc/>
        public override void Populate(Order itemToPopulate, EntityEditState state, Collection<Order> existingEntities)
        {
            using (new ApplicationWaitService())
            {
                // Every state other than Existing counts as new, including copies.
                this.IsNewOrder = state != EntityEditState.Existing;

                // A new Transfer order starts from a blank TransferOrder and ignores the passed
                // item. Copy-with-validation keeps the item so its data carries over.
                if (_currentClientOrderType == ClientOrderType.Transfer && IsNewOrder && state != EntityEditState.CopyWithValidation)
                {
                    itemToPopulate = new TransferOrder();
                }
                else if (IsNewOrder && itemToPopulate.Type == OrderType.Standard && state != EntityEditState.CopyWithValidation)
                {
                    itemToPopulate = new SimpleOrder();
                }

                // Base populate runs before the type is set, so it receives the replaced item.
                base.Populate(itemToPopulate, state, existingEntities);
                this.CurrentClientOrderType = itemToPopulate.ClientType;

                // Fills the child with the actual item. The setter call above does not do this on
                // the first populate.
                PopulateClientOrderViewModel(itemToPopulate, existingEntities);

                //Reset unsaved changes after initial bind
                this.HasUnsavedChanges = false;
            }
        }

        /// <inheritDoc />
        public override void PrepareItem(ref Order item)
        {
            // The copy constructors replace the caller's reference with a subtype instance. The
            // child prepares its fields first, then base preparation runs on the same object.
            switch (CurrentClientOrderType)
            {
                case ClientOrderType.Simple:
                    item = new SimpleOrder(item);
                    var simple = item as SimpleOrder;
                    this.SimpleOrderViewModel.PrepareItem(ref simple);
                    break;
                case ClientOrderType.Transfer:
                    item = new TransferOrder(item);
                    var transfer = item as TransferOrder;
                    this.TransferOrderViewModel.PrepareItem(ref transfer);
                    break;
                default:
                    throw new NotImplementedException();
            }

            base.PrepareItem(ref item);

            this.HasUnsavedChanges = false;
        }
        #endregion
    }
}
