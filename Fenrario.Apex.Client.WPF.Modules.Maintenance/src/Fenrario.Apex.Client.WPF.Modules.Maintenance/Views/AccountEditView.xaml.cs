/*
 * Code-behind for the Account editing view: the constructor builds the XAML content, stores the
 * injected view model as DataContext and marks the view as standard-describable with its
 * identifier shown. ViewModel is a typed window onto DataContext, so the data context and the view
 * model are one value.
 */
using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    public partial class AccountEditView : BaseEntityView, IStandardEntityView<Account> {
        public AccountEditView( IEntityViewModel<Account> viewModel ) {
            this.InitializeComponent();
            this.ViewModel = viewModel;
            this.IsStandardDescribable = true;
            this.IsIdentifierVisible = true;
        }

        #region IEntityView implementation

        /// <summary>
        /// Returns null if DataContext holds anything other than an
        /// IEntityViewModel&lt;Account&gt;, since the as cast does not throw.
        /// </summary>
        public IEntityViewModel<Account> ViewModel {
            [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.DependencyObject.as(System.Windows.DependencyProperty)", Justification = "Acceptable usage.")]
            get { return this.DataContext as IEntityViewModel<Account>; }
            set {
                this.DataContext = value;
            }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }

        #endregion
    }
}
