/*
 * Measurement options view derived from BaseView rather than the entity view base; it implements
 * no entity interface and types its DataContext as a MeasurementOptionsEditViewModel.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for UserMeasurementOptionsEditView.xaml
    /// </summary>
    public partial class UserMeasurementOptionsEditView : BaseView
    {
        public UserMeasurementOptionsEditView()
        {
            InitializeComponent();
        }

        public MeasurementOptionsEditViewModel ViewModel
        {
            // Null when DataContext holds anything other than that view model.
            get { return this.DataContext as MeasurementOptionsEditViewModel; }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
