/*
 * Code-behind for a BaseView-derived view whose constructor only builds the XAML-defined content;
 * it declares no typed view model, so any DataContext must come from outside this class.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionTelematicsSettingsEditView.xaml
    /// </summary>
    public partial class RegionTelematicsSettingsEditView : BaseView
    {
        public RegionTelematicsSettingsEditView()
        {
            InitializeComponent();
        }
    }
}
