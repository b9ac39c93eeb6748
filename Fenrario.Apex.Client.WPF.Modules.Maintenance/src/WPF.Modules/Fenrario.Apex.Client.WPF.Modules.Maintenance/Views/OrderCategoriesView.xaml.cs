/*
 * Code-behind for a view over Order entities whose view model is just its DataContext: the setter
 * assigns the DataContext, and the getter casts it back.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class OrderCategoriesView : IEntityView<Order>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderCategoriesView"/> class.
        /// </summary>
        public OrderCategoriesView()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model this view supports.
        /// </summary>
        public IEntityViewModel<Order> ViewModel
        {
            get
            {
                // Yields null if the DataContext holds anything other than an Order entity view
                // model, including a value inherited from a parent element.
                return DataContext as IEntityViewModel<Order>;
            }

            set
            {
                // Assigning here replaces the DataContext, so every binding in the view's markup
                // resolves against the new view model.
                DataContext = value;
            }
        }
    }
}
