/*
 * A view for HOS exemptions that only builds its markup; its DataContext is set from outside.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for HosExemptionsEditView.xaml
    /// </summary>
    public partial class HosExemptionsEditView : BaseView
    {
        #region Constructors
        public HosExemptionsEditView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
