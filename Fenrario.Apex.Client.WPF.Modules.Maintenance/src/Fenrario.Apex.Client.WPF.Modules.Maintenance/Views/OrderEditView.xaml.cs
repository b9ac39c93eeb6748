/*
 * Builds the order editing view from two child views resolved through Unity, one for SimpleOrder
 * and one for TransferOrder. Each child is bound to a property of this view's order view model and
 * placed into its XAML placeholder. The container is stored first because the helper reads it.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    public partial class OrderEditView : BaseEntityView, IStandardEntityView<Order> {
        private readonly IUnityContainer _container;

        public OrderEditView(IUnityContainer container, IEntityViewModel<Order> viewModel) {
            _container = container;
            this.InitializeComponent();
            this.DataContext = viewModel;

            this.InitializeClientOrderEditView<SimpleOrder>( this.SimpleOrderEditViewPlaceHolder, "SimpleOrderViewModel" );
            this.InitializeClientOrderEditView<TransferOrder>( this.TransferOrderEditViewPlaceHolder, "TransferOrderViewModel" );
        }

        /// <summary>
        /// Resolves IEntityView&lt;T&gt; and binds its DataContext to the path in viewModel, e.g.
        /// "SimpleOrderViewModel"; with no source set, the path resolves against the DataContext
        /// inherited from the placeholder. The resolved view must be a FrameworkElement or the cast
        /// throws.
        /// </summary>
        void InitializeClientOrderEditView<T>( ContentControl contentControl, string viewModel) where T : Order {
            var view = _container.Resolve<IEntityView<T>>();
            ( (FrameworkElement) view ).SetBinding( DataContextProperty, new System.Windows.Data.Binding( viewModel ) );
            contentControl.Content = view;
        }
 
        #region IEntityView implementation

        public IEntityViewModel<Order> ViewModel {
            get { return this.DataContext as IEntityViewModel<Order>; }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible {
            get { return false; }
        }

        #endregion
    }
}
