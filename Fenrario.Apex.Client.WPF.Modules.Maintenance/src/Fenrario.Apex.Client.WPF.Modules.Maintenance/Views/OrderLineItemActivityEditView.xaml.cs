using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    ///     Interaction logic for OrderLineItemActivityEditView.xaml
    /// </summary>
    public partial class OrderLineItemActivityEditView : BaseEntityView, IEntityView<Order>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="OrderLineItemActivityEditView"/> class.
        /// </summary>
        public OrderLineItemActivityEditView()
        {
            InitializeComponent();
            // Resolves the descriptor list registered under the name "PlanLineItemDescriptorList",
            // so the line item details use that set. This runs after InitializeComponent because
            // LineItemDetails exists only once the XAML has loaded.
            var lineItemDescriptorList = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<EntityPropertyDescriptorList<LineItem>>("PlanLineItemDescriptorList");
            this.LineItemDetails.OverrideDescriptorList = lineItemDescriptorList;
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public IEntityViewModel<Order> ViewModel
        {
            // Returns null when the DataContext is not an IEntityViewModel<Order>.
            get { return this.DataContext as IEntityViewModel<Order>; }
            set { this.DataContext = value; }
        }
    }
}
