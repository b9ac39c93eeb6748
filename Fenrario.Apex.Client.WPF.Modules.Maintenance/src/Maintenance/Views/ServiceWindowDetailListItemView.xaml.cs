using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceWindowDetailListItemView.xaml
    /// </summary>
    public partial class ServiceWindowDetailListItemView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceWindowDetailListItemView"/> class.
        /// </summary>
        public ServiceWindowDetailListItemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public ServiceWindowDetailListItemViewModel ViewModel
        {
            // This returns null when the DataContext holds another type. The setter replaces the
            // DataContext, so XAML bindings re-evaluate against the new view model.
            get { return this.DataContext as ServiceWindowDetailListItemViewModel; }
            set { this.DataContext = value; }
        }
    }
}
