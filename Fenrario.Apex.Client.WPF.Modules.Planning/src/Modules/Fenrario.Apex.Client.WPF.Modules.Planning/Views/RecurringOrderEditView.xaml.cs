using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Standard View for Recurring Order Edit
    /// </summary>
    public partial class RecurringOrderEditView : BaseEntityView, IStandardEntityView<RecurringOrder>, IResizingAwareView
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringOrderEditView" /> class.
        /// </summary>
        public RecurringOrderEditView(IUnityContainer container, IEntityViewModel<RecurringOrder> viewModel)
        {
            // The container is kept so that the nested order edit views can be resolved after
            // InitializeComponent has created their placeholders.
            _container = container;
            this.InitializeComponent();
            this.DataContext = viewModel;
            // Each child view's DataContext is bound to a property path on this view's
            // DataContext, so it follows whatever outer view model is set.
            this.InitializeClientOrderEditView<SimpleRecurringOrder>(this.SimpleOrderEditViewPlaceHolder, "SimpleRecurringOrderViewModel");
            this.InitializeClientOrderEditView<TransferRecurringOrder>(this.TransferOrderEditViewPlaceHolder, "TransferRecurringOrderViewModel");
        }

        /// <summary>
        /// Resolves the edit view for T and places it in the placeholder. The viewModel argument is
        /// a binding path, not an object: "SimpleRecurringOrderViewModel" binds the child to that
        /// property of the outer view model.
        /// </summary>
        private void InitializeClientOrderEditView<T>(ContentControl contentControl, string viewModel) where T : OrderBase
        {
            var clientOrderEditView = _container.Resolve<IEntityView<T>>();
            var binding = new Binding(viewModel);
            ((FrameworkElement)clientOrderEditView).SetBinding(DataContextProperty, binding);
            contentControl.Content = clientOrderEditView;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public IEntityViewModel<RecurringOrder> ViewModel
        {
            // Returns null when DataContext is not an IEntityViewModel<RecurringOrder>.
            get { return DataContext as IEntityViewModel<RecurringOrder>; }
        }

        /// <summary>
        /// <code>true</code> if the standard name and description are available.
        /// </summary> 
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets identifier caption.
        /// </summary>
        public string IdentifierCaption { get; private set; }
        /// <summary>
        /// <see cref="IdentifierCaption"/> is visible if true
        /// </summary> 
        public bool IsIdentifierVisible
        {
            // Always false here, whereas SimpleRecurringOrderEditView returns true.
            get { return false; }
        }
    }
}
