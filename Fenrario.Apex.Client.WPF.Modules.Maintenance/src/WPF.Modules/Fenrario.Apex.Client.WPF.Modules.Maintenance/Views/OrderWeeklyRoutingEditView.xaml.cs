/*
 * Code-behind for a weekly routing editor over SimpleOrder entities that stores its view model
 * directly in the DataContext: the setter assigns the DataContext, and the getter casts it back.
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
    public partial class OrderWeeklyRoutingEditView : IEntityView<SimpleOrder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderWeeklyRoutingEditView"/> class.
        /// </summary>
        public OrderWeeklyRoutingEditView()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model this view supports.
        /// </summary>
        public IEntityViewModel<SimpleOrder> ViewModel
        {
            get
            {
                // Yields null when the DataContext is not a SimpleOrder entity view model, for
                // example when a parent element supplies a different one through inheritance.
                return DataContext as IEntityViewModel<SimpleOrder>;
            }

            set
            {
                // Setting the view model replaces the DataContext, so all bindings in the markup
                // now read from it.
                DataContext = value;
            }
        }
    }
}
