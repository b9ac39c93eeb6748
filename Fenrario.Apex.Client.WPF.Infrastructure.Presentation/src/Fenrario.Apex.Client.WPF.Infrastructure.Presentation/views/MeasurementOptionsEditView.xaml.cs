/*
 * Code-behind for the measurement options editor. It builds the XAML-defined content and exposes
 * the DataContext as a typed view model.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class MeasurementOptionsEditView : BaseView
    {
        #region Constructors

        public MeasurementOptionsEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Reading returns null when the DataContext holds anything other than a
        /// MeasurementOptionsEditViewModel. Writing replaces the DataContext, so the XAML bindings
        /// follow the new value.
        /// </summary>
        public MeasurementOptionsEditViewModel ViewModel
        {
            get { return DataContext as MeasurementOptionsEditViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
