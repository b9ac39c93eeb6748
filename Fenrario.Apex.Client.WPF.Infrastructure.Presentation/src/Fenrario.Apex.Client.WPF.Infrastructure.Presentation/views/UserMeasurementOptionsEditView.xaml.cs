/*
 * Code-behind for the user measurement options editor. It builds the XAML-defined content and
 * exposes the DataContext as a typed view model.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class UserMeasurementOptionsEditView : BaseView
    {
        #region Constructors

        public UserMeasurementOptionsEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reading returns null unless the DataContext is a UserMeasurementOptionsEditViewModel.
        /// Writing replaces the DataContext.
        /// </summary>
        public UserMeasurementOptionsEditViewModel ViewModel
        {
            get { return DataContext as UserMeasurementOptionsEditViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
