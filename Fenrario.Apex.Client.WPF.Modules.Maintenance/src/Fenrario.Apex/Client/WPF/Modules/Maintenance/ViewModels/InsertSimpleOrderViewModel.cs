using System;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

#nullable enable
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Title viewmodel for the insertion of simple order on manifest.
    /// </summary>
    public class InsertSimpleOrderViewModel : SimpleOrderViewModel, IInsertSimpleOrderViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertSimpleOrderViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="titleInfo">The title info.</param>
        /// <param name="regionContext">The region context.</param>
        /// <param name="lineItemListControlViewModel">The line item list control view model.</param>
        /// <param name="orderDataService">The order data service.</param>
        /// <param name="twOverridesDetailListViewModel">The TW overrides detail list view model.</param>
        public InsertSimpleOrderViewModel(IUnityContainer container, ITitleViewModel titleInfo, SingleRegionContext regionContext, LineItemListViewModel lineItemListControlViewModel, IEntityDataService<Order> orderDataService, IEntityDetailListViewModel<TimeWindowClientDetail> twOverridesDetailListViewModel)
            : base(container, titleInfo, regionContext, lineItemListControlViewModel, orderDataService, twOverridesDetailListViewModel)
        {
        }

        /// <summary>
        /// Occurs when [on view changed].
        /// </summary>
        public event Action<InsertSimpleOrderViewModel>? ViewChanged;

        /// <summary>
        /// Gets or sets the service location.
        /// </summary>
        /// <value>The service location.</value>
        public override ServiceLocation? ServiceLocation
        {
            get
            {
                return base.ServiceLocation;
            }

            set
            {
                // The base value is stored before any notification, so handlers that read
                // ServiceLocation already see the new value.
                base.ServiceLocation = value;
                // Setting null still stores it but raises neither PropertyChanged nor ViewChanged
                // from here; only a non-null location notifies.
                if (value != null)
                {
                    OnPropertyChanged(nameof(ServiceLocation));
                    // ViewChanged fires only after PropertyChanged, and it passes this instance so
                    // subscribers can read the new location from it.
                    OnViewChanged(this);
                }
            }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public override string? Identifier
        {
            get
            {
                return base.Identifier;
            }

            set
            {
                base.Identifier = value;
                if (value != null)
                {
                    OnPropertyChanged(nameof(Identifier));
                    // An identifier change raises IdentifierChanged, never ViewChanged. An empty
                    // string is not null, so it still notifies.
                    OnIdentifierChanged(this);
                }
            }
        }

        /// <summary>
        /// Raises the view changed event.
        /// </summary>
        /// <param name="obj">The view model that changed.</param>
        protected virtual void OnViewChanged(InsertSimpleOrderViewModel obj)
        {
            // The null-conditional call makes raising this with no subscribers do nothing.
            ViewChanged?.Invoke(obj);
        }

        /// <summary>
        /// Occurs when [on identifier changed].
        /// </summary>
        public event Action<InsertSimpleOrderViewModel>? IdentifierChanged;

        /// <summary>
        /// Raises the identifier changed event.
        /// </summary>
        /// <param name="obj">The view model whose identifier changed.</param>
        protected virtual void OnIdentifierChanged(InsertSimpleOrderViewModel obj)
        {
            IdentifierChanged?.Invoke(obj);
        }
    }
}
