/*
 * Code-behind for a service location substitution edit view that receives its entity view model
 * through the constructor and stores it as the DataContext, so the ViewModel property and the XAML
 * bindings read the same object. When the source or destination identifier field loses focus, the
 * matching handler asks the view model to refresh a location description, passing true for source
 * and false for destination.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System;
    using System.Windows;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

    /// <summary>
    /// Interaction logic for ServiceLocationSubstitutionEditView.xaml
    /// </summary>
    public partial class ServiceLocationSubstitutionEditView : BaseEntityView, IEntityView<ServiceLocationSubstitution>, IRegionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceLocationSubstitutionEditView"/> class.
        /// </summary>
        public ServiceLocationSubstitutionEditView(IEntityViewModel<ServiceLocationSubstitution> viewModel)
        {
            InitializeComponent();
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public IEntityViewModel<ServiceLocationSubstitution> ViewModel
        {
            get
            {
                // Yields null when the DataContext holds anything other than an IEntityViewModel
                // of ServiceLocationSubstitution.
                return this.DataContext as IEntityViewModel<ServiceLocationSubstitution>;
            }

            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Both focus handlers rely on the DataContext being a
        /// ServiceLocationSubstitutionViewModel, because the as cast yields null for any other
        /// type.
        /// </summary>
        private void SourceIdentifier_LostFocus(
            Object sender,
            RoutedEventArgs e)
        {
            ((this.ViewModel as ServiceLocationSubstitutionViewModel)).SetLocationDescription(true);
        }


        private void DestinationIdentifier_LostFocus(
            Object sender,
            RoutedEventArgs e)
        {
            ((this.ViewModel as ServiceLocationSubstitutionViewModel)).SetLocationDescription(false);
        }
    }
}
