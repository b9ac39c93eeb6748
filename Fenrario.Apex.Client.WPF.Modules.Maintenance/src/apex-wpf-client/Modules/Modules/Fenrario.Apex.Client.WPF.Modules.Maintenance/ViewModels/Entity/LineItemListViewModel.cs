using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// List view model for the line items of an order.
    /// </summary>
    public class LineItemListViewModel : EntityDetailListViewModel<LineItem>
    {
        /// <summary>
        /// Order client type from the most recent Populate call. It is copied onto every line item
        /// just before the detail editor opens.
        /// </summary>
        private ClientOrderType _orderClientType;

        /// <summary>
        /// Initializes a new instance of <see cref="LineItemListViewModel"/> class.
        /// </summary>
        /// <param name="container">Unity container to use for operations.</param>
        /// <param name="userMessageService">User message service to use for operations.</param>
        /// <param name="customLogger">Logger.</param>
        public LineItemListViewModel(IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// Populate the view model with the specified entities.
        /// </summary>
        /// <param name="items">The items to populate into the view</param>
        /// <param name="clientOrderType">The order client type.</param>
        /// <param name="editState">The state of the edit (optional).</param>
        public void Populate(IEnumerable<LineItem> items,
            ClientOrderType clientOrderType,
            EntityEditState editState = EntityEditState.Unknown)
        {
            // Kept until the next Populate call, so editors opened later use this order's type.
            _orderClientType = clientOrderType;
            Populate(items, editState);
        }

        /// <summary>
        /// Invoke the line item detail editor.
        /// </summary>
        /// <param name="itemsToEdit">The line items to edit.</param>
        /// <param name="focusedItem">The line item in of focus.</param>
        /// <param name="editorMode">The entity editor mode.</param>
        protected override void InvokeEntityDetailEditor(ObservableCollection<LineItem> itemsToEdit, LineItem focusedItem, EntityEditorMode editorMode)
        {
            // A null collection skips the stamping but still reaches the base editor.
            if (itemsToEdit != null)
            {
                foreach (var item in itemsToEdit)
                {
                    // Overwrites any type the item already had, so every edited item carries this
                    // order's client type.
                    item.ClientOrderType = _orderClientType;
                }
            }
            base.InvokeEntityDetailEditor(itemsToEdit, focusedItem, editorMode);
        }


    }
}
