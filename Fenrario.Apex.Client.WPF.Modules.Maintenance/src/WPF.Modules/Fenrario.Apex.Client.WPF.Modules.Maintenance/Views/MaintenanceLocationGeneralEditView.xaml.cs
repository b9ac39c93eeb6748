/*
 * Code-behind for the general maintenance location edit view, with no logic of its own; the
 * constructor only loads the markup through InitializeComponent, so layout and bindings come from
 * the XAML.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class MaintenanceLocationGeneralEditView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceLocationGeneralEditView"/> class.
        /// </summary>
        public MaintenanceLocationGeneralEditView()
            : base()
        {
            InitializeComponent();
        }
    }
}
