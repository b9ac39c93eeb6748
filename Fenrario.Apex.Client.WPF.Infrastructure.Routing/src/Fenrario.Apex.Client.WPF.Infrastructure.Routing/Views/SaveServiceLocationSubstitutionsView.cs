/*
 * Dialog view whose data context is the SaveServiceLocationSubstitutionsViewModel passed to its
 * constructor. The ViewModel property is a typed wrapper over DataContext, so markup bindings and
 * code reach the same object.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Windows;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// Interaction logic for SaveServiceLocationSubstitutionsView.xaml
    /// </summary>
    public partial class SaveServiceLocationSubstitutionsView : BaseDialogView
    {   
        /// <summary>
        /// Initializes a new instance of the SaveServiceLocationSubstitutionsView class.
        /// </summary>
        public SaveServiceLocationSubstitutionsView(SaveServiceLocationSubstitutionsViewModel viewModel)
        {
            this.InitializeComponent();

            // Assigned after InitializeComponent, so the bindings created from markup pick up this
            // data context.
            this.ViewModel = viewModel;
        }

        public SaveServiceLocationSubstitutionsViewModel ViewModel
        {
            get
            {
                // Returns null if DataContext has been replaced by an object of another type.
                return this.DataContext as SaveServiceLocationSubstitutionsViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
