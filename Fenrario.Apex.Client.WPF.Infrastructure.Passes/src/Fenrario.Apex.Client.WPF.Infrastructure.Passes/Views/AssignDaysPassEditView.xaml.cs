/*
 * Code-behind for the assign-days pass editor: builds the XAML content, gives the window a default
 * size, and exposes DataContext as a typed view model.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class AssignDaysPassEditView : BaseEntityView, IEntityView<AssignDaysPass>
    {
        
        public AssignDaysPassEditView()
        {
            InitializeComponent();
            // Sets a default size of 900 by 720.
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<AssignDaysPass> ViewModel
        {
            get
            {
                // Yields null if DataContext does not implement this interface.
                return DataContext as IEntityViewModel<AssignDaysPass>;
            }
            set
            {
                DataContext = value;
            }
        }

    }
}
