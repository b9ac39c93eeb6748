/*
 * Edit view for a DailyPass, opening at 900 by 720. Its view model is set later through the
 * ViewModel property, which stores it in DataContext.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class DailyPassEditView : BaseEntityView, IEntityView<DailyPass>
    {
        public DailyPassEditView()
        {
            InitializeComponent();
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<DailyPass> ViewModel
        {
            // The cast yields null if DataContext is unset or holds another type.
            get { return DataContext as IEntityViewModel<DailyPass>; }
            set { DataContext = value; }
        }
    }
}
