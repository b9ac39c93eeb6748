/*
 * Code-behind for the service location standing quantities edit view, which only loads its XAML
 * content on top of BaseEntityView.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class ServiceLocationStandingQuantitiesEditView : BaseEntityView
    {
        public ServiceLocationStandingQuantitiesEditView()
        {
            InitializeComponent();
        }
    }
}
