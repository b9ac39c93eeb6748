/*
 * Dialog view for UpdatePreviousInformationViewModel. The view model is given to the constructor
 * and kept only as the DataContext; the private setter means nothing outside the class can replace
 * it.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class UpdatePreviousInformationView : BaseDialogView
    {

        #region Constructor
        public UpdatePreviousInformationView(UpdatePreviousInformationViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns null whenever DataContext holds an object of another type.
        /// </summary>
        public UpdatePreviousInformationViewModel ViewModel
        {
            get { return DataContext as UpdatePreviousInformationViewModel; }
            private set { DataContext = value; }
        }
        #endregion
    }
}
