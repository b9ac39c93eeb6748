/*
 * Code-behind for the general landmark location edit view, with no logic of its own; the
 * constructor only loads the markup through InitializeComponent, so layout and bindings live in
 * the XAML.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class LandmarkLocationGeneralEditView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LandmarkLocationGeneralEditView"/> class.
        /// </summary>
        public LandmarkLocationGeneralEditView()
            : base()
        {
            InitializeComponent();
        }
    }
}
