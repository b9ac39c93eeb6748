/*
 * A view for editing the HOS fleet address that only builds its markup; its DataContext comes from
 * outside.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for HosFleetAddressEditView.xaml
    /// </summary>
    public partial class HosFleetAddressEditView : BaseView
    {
        #region Constructors
        public HosFleetAddressEditView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
