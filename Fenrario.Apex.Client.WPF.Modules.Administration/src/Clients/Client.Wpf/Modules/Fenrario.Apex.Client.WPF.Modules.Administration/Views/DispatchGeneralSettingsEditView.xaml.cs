/*
 * A view for general dispatch settings that only builds its markup and takes its DataContext from
 * outside.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for DispatchGeneralSettingsEditView.xaml
    /// </summary>
    public partial class DispatchGeneralSettingsEditView : BaseView
    {
        #region Constructors

        public DispatchGeneralSettingsEditView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
