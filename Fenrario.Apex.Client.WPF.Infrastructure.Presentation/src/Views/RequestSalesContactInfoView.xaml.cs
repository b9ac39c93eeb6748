using System.ComponentModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for RequestSalesContactInfoView.xaml
    /// </summary>
    public partial class RequestSalesContactInfoView : BaseView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the RequestSalesContactInfoView class.
        /// </summary>
        public RequestSalesContactInfoView()
        {
            InitializeComponent();

            // No service locator is set up in the designer, so the view model cannot be resolved
            // there. DataContext stays unset and ViewModel returns null.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // Do not create the view model or resolve any services if in designer
                return;
            }

                // The view model comes from the service locator's container, not from the caller,
                // so its lifetime follows the container registration.
                ViewModel = ServiceLocator.Current.GetInstance<RequestSalesContactInfoViewModel>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the view model
        /// </summary>
        public RequestSalesContactInfoViewModel ViewModel
        {
            // Returns null while no view model is set, for example in the designer.
            get { return DataContext as RequestSalesContactInfoViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
