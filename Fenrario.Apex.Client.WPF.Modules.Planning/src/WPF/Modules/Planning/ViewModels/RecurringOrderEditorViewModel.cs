/*
 * Edits recurring orders and re-routes an order whose service pattern set was changed in the
 * editor. SaveCurrentEntity records the client order type and decides whether the saved order must
 * be moved, storing both in fields. GoToNextEntity reads those fields: it moves the order within
 * its territory before the base advances, then applies the remembered order type to the next item.
 * GoToNextEntity therefore depends on SaveCurrentEntity having run first. UpdateItemsCollection
 * falls back to replacing the current item's slot when the saved item is not found in Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// The ViewModel for the Recurring Order Editor
    /// </summary>
    public class RecurringOrderEditorViewModel : EntityEditorViewModel<RecurringOrder>
    {
        #region Private Fields

        private readonly IUnityContainer _container;
        private readonly IUserMessageService _messageService;
        private readonly IEntityDataService<Territory> _territoryDataService;
        private readonly ITerritoryManipulationService _territoryManipulationService;
        private readonly TerritoryDataStore _territoryDataStore;
        /// <summary>
        /// Raised in SaveCurrentEntity and cleared only after the order is moved in GoToNextEntity,
        /// so it stays true when the order has no territory keys.
        /// </summary>
        private bool _unRouteOrderAfterSave;
        /// <summary>
        /// Null until the first save; afterwards it keeps the last saved type and is never reset.
        /// </summary>
        private ClientOrderType? _lastClientOrderType;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes an instance of the 
        /// <see cref="RecurringOrderEditorViewModel"/> class.
        ///</summary>
        public RecurringOrderEditorViewModel(IUnityContainer container, IUserMessageService userMessageService,
                                             IEntityDataService<RecurringOrder> orderDataService,
                                             IEntityDataService<Territory> territoryDataService,
                                             ITerritoryManipulationService territoryManipulationService,
                                             TerritoryDataStore territoryDataStore,ICustomLogger customLogger)
            : base(container, orderDataService, userMessageService,customLogger)
        {
            _container = container;
            _messageService = userMessageService;
            _territoryDataStore = territoryDataStore;
            _territoryDataService = territoryDataService;
            _territoryManipulationService = territoryManipulationService;
        }

        #endregion

        /// <summary>
        /// Save current entity.
        /// </summary>
        protected override void SaveCurrentEntity(object view)
        {
            // Capture the current client order type so it can be used
            // after the item is saved and the current item is moved to
            // the next item in the collection.
            RecurringOrderViewModel viewModel = _currentItemViewModel as RecurringOrderViewModel;
            if(viewModel != null)
                _lastClientOrderType = viewModel.CurrentClientOrderType;

            // Selects which child view model holds the edited pattern set: the transfer one for
            // Transfer orders, the simple one for every other type.
            if (viewModel.CurrentClientOrderType == ClientOrderType.Transfer)
            {
                TransferRecurringOrderViewModel transferViewModel =
                    viewModel.TransferRecurringOrderViewModel as TransferRecurringOrderViewModel;

                // The flag is raised only when the edited set differs from the entity's and the
                // order already has a current service pattern; nothing here lowers it, so an
                // earlier true value carries over.
                if(transferViewModel != null && transferViewModel.ServicePatternSet != CurrentItem.ServicePatternSet && CurrentItem.CurrentServicePattern != null)
                    _unRouteOrderAfterSave = true;
            }
            else
            {
                SimpleRecurringOrderViewModel simpleViewModel =
                    viewModel.SimpleRecurringOrderViewModel as SimpleRecurringOrderViewModel;

                if(simpleViewModel != null && simpleViewModel.ServicePatternSet != CurrentItem.ServicePatternSet && CurrentItem.CurrentServicePattern != null)
                    _unRouteOrderAfterSave = true;

            }
            base.SaveCurrentEntity(view);
        }

        /// <summary>
        /// Goes to next entity.
        /// </summary>
        protected override void GoToNextEntity(object view)
        {
            // This runs before the base call so that CurrentItem is still the order that was just
            // saved; only its first territory key is used.
            if (_unRouteOrderAfterSave && CurrentItem.TerritoryEntityKeys.Any())
            {
                Territory territory = _territoryDataService.RetrieveEntityByKey(CurrentItem.TerritoryEntityKeys.First(), new TerritoryPropertyOptions { SessionEntityKey = true });
                // The saved order is passed as a one-item list to be placed in the retrieved
                // territory.
                _territoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(new List<RecurringOrder>() { CurrentItem }, territory, null);
                _unRouteOrderAfterSave = false;
            }

            // After this call _currentItemViewModel refers to the next item, which is why it is
            // read again below instead of reusing an earlier reference.
            base.GoToNextEntity(view);

            RecurringOrderViewModel viewModel = _currentItemViewModel as RecurringOrderViewModel;

            // Skipped until a save has recorded a type, so the next item keeps its own type until
            // then.
            if (viewModel != null && _lastClientOrderType != null)
            {
                // After moving on to the next item, the current client order
                // type is set back to the order type of the previous item processed.
                viewModel.CurrentClientOrderType = _lastClientOrderType.Value;
            }
        }

        /// <summary>
        /// Updates the item in Items collection
        /// </summary>
        /// <param name="item">Item selected to update</param>
        protected override void UpdateItemsCollection(RecurringOrder item, bool addToRefreshItems = false)
        {
            int itemIndex = Items.IndexOf(item);
            if (itemIndex > -1)
            {
                base.UpdateItemsCollection(item);
            }
            else
            {
                // When the item is not in Items, it takes the current item's slot instead; if
                // CurrentItem is also absent, the collection is left unchanged.
                int currentItemIndex = Items.IndexOf(CurrentItem);
                if (currentItemIndex > -1)
                {
                    Items[currentItemIndex] = item;
                }
            }
        }
    }
}
