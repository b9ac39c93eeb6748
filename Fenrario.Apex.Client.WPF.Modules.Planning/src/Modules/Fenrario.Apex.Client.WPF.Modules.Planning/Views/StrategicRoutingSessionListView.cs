using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Planning Session List View
    /// </summary>
    public class StrategicRoutingSessionListView : EntityListView<StrategicRoutingSession>
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="StrategicRoutingSessionListView" /> class.
        /// </summary>
        /// <param name="viewModel">
        /// The view model associated with this view.
        /// </param>
        /// <param name="gridControl">
        /// The grid control associated with this view.
        /// </param>
        /// <param name="statusService">
        /// The application status service.
        /// </param>
        /// <param name="container">
        /// The IoC container.
        /// </param>
        /// <param name="exporter">
        /// The exporter for this view.
        /// </param>
        public StrategicRoutingSessionListView(StrategicRoutingSessionListViewModel viewModel, EntityGridControl<StrategicRoutingSession> gridControl, IApplicationStatusService statusService, IUnityContainer container, IEntityListViewExporter<StrategicRoutingSession> exporter)
            : base(viewModel,
                   gridControl,
                   statusService,
                   container,
                   exporter)
        {
            // The button view must exist before AddShowArchivedButtonToToolbar runs, because that
            // method inserts its toggle item.
            this.ArchiveButtonView = new ArchiveStrategicRoutingSessionButtonView();
            // A DataContext of any type other than StrategicRoutingSessionListViewModel throws
            // InvalidCastException here; a null DataContext passes through.
            this.ArchiveButtonView.DataContext = (StrategicRoutingSessionListViewModel)this.DataContext;
            this.AddShowArchivedButtonToToolbar();
        }

        /// <summary>
        /// The toggle goes in at index 14, so the action bar must already hold at least 14 items.
        /// Content must also be an EntityListContentView or the cast throws.
        /// </summary>
        public void AddShowArchivedButtonToToolbar()
        {
            ((EntityListContentView)this.Content).ActionBar.Items.Insert(14, this.ArchiveButtonView.ToggleShowDeletedBarCheckItem);
        }

        public ArchiveStrategicRoutingSessionButtonView ArchiveButtonView { get; set; }
    }
}
