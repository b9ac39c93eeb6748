/*
 * Code-behind for another TransferOrder editing view built only from XAML; whatever is assigned
 * through ViewModel becomes the DataContext that its bindings read.
 */
using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    public partial class TransferOrderOverridesEditView : BaseEntityView, IEntityView<TransferOrder> {
        public TransferOrderOverridesEditView() {
            this.InitializeComponent();
        }

        #region IEntityView implementation

        /// <summary>
        /// Returns null instead of throwing when DataContext is not an
        /// IEntityViewModel&lt;TransferOrder&gt;, for example before any view model has been set.
        /// </summary>
        public IEntityViewModel<TransferOrder> ViewModel {
            [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.DependencyObject.as(System.Windows.DependencyProperty)", Justification = "Acceptable usage.")]
            get { return this.DataContext as IEntityViewModel<TransferOrder>; }
            set {
                this.DataContext = value;
            }
        }

        #endregion
    }
}
