/*
 * Lists strategic routing sessions through the shared entity list view while removing its delete
 * actions. The delete button is taken off the action bar at construction, and the delete entry is
 * taken out of each context menu as it opens. Double-clicking a row does nothing. The session in
 * the current planning context is removed from each entity-change batch after the base handler has
 * seen that batch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for DestinationPlanningSessionsListView.xaml
    /// </summary>
    public partial class DestinationPlanningSessionsListView : EntityListView<StrategicRoutingSession>
    {
        #region Properties

        #region ViewModel

        /// <summary>
        /// Gets or Sets the ViewModel for this DestinationPlanningSessionsListView object.
        /// </summary>
        public StrategicRoutingSessionListViewModel ViewModel
        {
            get { return DataContext as StrategicRoutingSessionListViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="DestinationPlanningSessionsListView"/> class.
        /// </summary>
        public DestinationPlanningSessionsListView(IEntityListViewModel<StrategicRoutingSession> viewModel, EntityGridControl<StrategicRoutingSession> gridControl, IApplicationStatusService statusService, IUnityContainer container, IEntityListViewExporter<StrategicRoutingSession> exporter)
            : base(viewModel, gridControl, statusService, container, exporter)
        {
            RemoveDeleteBarItem();
        }

        #endregion

        #region Methods

        protected override void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
        {
            base.EntityGridControl_ContextMenuOpening(args);
            // First throws InvalidOperationException if the menu has no item identified as
            // DeleteEntities, so this relies on the base handler adding that item first.
            var item = args.MenuItems.First(i => i.Identifier == "DeleteEntities");
            args.MenuItems.Remove(item);
        }

        /// <summary>
        /// The body is empty, so a double-click on a row does not trigger the base behaviour.
        /// </summary>
        protected override void gridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        protected override void ViewModel_EntitiesChanged(object src, CollectionChangedEventArgs<StrategicRoutingSession> args)
        {
            base.ViewModel_EntitiesChanged(src, args);

            // The base handler processes the unaltered batch; the current planning session is
            // removed from args.Items only after that.
            args.Items.Remove(PlanningSessionContext.Current.Session);
        }

        private void RemoveDeleteBarItem()
        {
            var content = (EntityListContentView)Content;
            var list = content.ActionBar.Items;
            // First throws InvalidOperationException if no link is named
            // DeleteSelectedItemsBarButton, so the action bar has to contain that button.
            var item = content.ActionBar.ItemLinks.OfType<BarButtonItemLink>().First(i => i.BarItemName == "DeleteSelectedItemsBarButton");
            content.ActionBar.Items.Remove(item);
        }

        #endregion
    }
}
