/*
 * RollingSessionListView is the grid list of RollingRoutingSession entities. It hands every
 * dependency to EntityListView, which builds the list. Its only extra step is to mark, on the
 * shared status service, that rolling sessions are the current session type.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class RollingSessionListView : EntityListView<RollingRoutingSession>
    {
        public RollingSessionListView(RollingSessionListViewModel viewModel,
                                      EntityGridControl<RollingRoutingSession> gridControl,
                                      IApplicationStatusService statusService,
                                      IUnityContainer container,
                                      IEntityListViewExporter<RollingRoutingSession> exporter)
            : base(viewModel, gridControl, statusService, container, exporter)
        {
            // This runs after the base constructor finishes. Each new instance overwrites the
            // shared CurrentSessionType, so the most recently built list view decides the value.
            statusService.ViewModel.CurrentSessionType = typeof(RollingRoutingSession);
        }
    }
}
