/*
 * SessionEditView is the DailyRoutingSession counterpart of the rolling session editor. The
 * constructor stores the injected view model in DataContext through the ViewModel property, and
 * the XAML binds to it there. The getter casts back with "as", so it returns null if DataContext
 * was replaced with another type.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class SessionEditView : BaseEntityView, IEntityView<DailyRoutingSession>, IResizingAwareView
    {
        #region - construction -

        public SessionEditView(IEntityViewModel<DailyRoutingSession> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        #endregion

        #region - properties -

        public IEntityViewModel<DailyRoutingSession> ViewModel
        {
            get { return DataContext as IEntityViewModel<DailyRoutingSession>; }
            set { DataContext = value; }
        }

        #endregion
    }
}
