/*
 * Defines the context-menu actions for route notes. Of the inherited commands only Edit stays; it
 * is enabled for exactly one selected note and opens the details view. Three extra items are
 * created once: Acknowledge and Print are appended to every menu, and Show Details appears only
 * when one note is selected. Acknowledge works on the unacknowledged part of the selection,
 * recomputed from TargetEntities on each access, and is allowed only when all those notes belong
 * to one route.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.EntityActions
{
    public class RouteNoteContextMenuActions : AggregateRootEntityActions<RouteNote>
    {
        private IRouteManipulationService _routeManipulationService;

        private ContextMenuItem _acknowledgeContextMenuItem;
        private ContextMenuItem _showDetailsMenuItem;
        private ContextMenuItem _printContextMenuItem;

        public RouteNoteContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, IRouteManipulationService routeManipulationService)
            : base(container, userMessageService, customLogger)
        {
            _routeManipulationService = routeManipulationService;
        }

        /// <summary>
        /// A multi-note selection must disable Edit, because Edit runs ShowDetailsExecute, which
        /// calls Single on the targets.
        /// </summary>
        protected override bool EditEntitiesCanExecute()
        {
            return TargetEntities.Count() == 1;
        }

        protected override bool CloneEntitiesCanExecute()
        {
            return false;
        }

        protected override bool DeleteEntitiesCanExecute()
        {
            return false;
        }

        protected override bool NewEntitiesCanExecute(bool? remainOpen)
        {
            return false;
        }

        protected override bool ReplaceEntitiesCanExecute()
        {
            return false;
        }

        protected override void InitializeContextMenuItems()
        {
            _acknowledgeContextMenuItem = new ContextMenuItem(
                nameof(Acknowledge),
                ProjectResources.AcknowledgeCaption,
                ProjectResources.AcknowledgeTooltip,
                new DelegateCommandEx(Acknowledge, CanAcknowledge, CustomLogger));

            _showDetailsMenuItem = new ContextMenuItem(
                "ShowDetails",
                ProjectResources.ShowDetailsCaption,
                ProjectResources.ShowDetailsTooltip,
                new DelegateCommandEx(ShowDetailsExecute, () => true, false));

            _printContextMenuItem = new ContextMenuItem(
              "Print",
              ProjectResources.PrintCaption,
              ProjectResources.PrintToolTip,
              new DelegateCommandEx(PrintRouteNotes, () => false, false));
        }

        /// <summary>
        /// Edit opens the same detail view as Show Details rather than a separate editor.
        /// </summary>
        protected override void EditEntitiesExecute()
        {
            ShowDetailsExecute();
        }

        public override List<IContextMenuItem> GetContextMenuItems(List<RouteNote> targetEntities, RouteNote focusedEntity = null)
        {
            var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            contextMenuItems.Add(_acknowledgeContextMenuItem);
            contextMenuItems.Add(_printContextMenuItem);

            if (targetEntities.Count() == 1)
            {
                contextMenuItems.Add(_showDetailsMenuItem);
            }

            return contextMenuItems;
        }

        /// <summary>
        /// Requires at least one unacknowledged note and all such notes sharing one RouteEntityKey.
        /// Example: two unacknowledged notes on routes 5 and 5 enable it; notes on routes 5 and 7
        /// do not.
        /// </summary>
        private bool CanAcknowledge()
        {
            if (_unacknowledgedRouteNote.Any())
            {
                return _unacknowledgedRouteNote.Select(rn => rn.RouteEntityKey).Distinct().Count() == 1;
            }

            return false;
        }

        /// <summary>
        /// Only notes not yet acknowledged are sent; acknowledged notes in the selection are left
        /// out.
        /// </summary>
        private void Acknowledge()
        {
            _routeManipulationService.AcknowledgeRouteNotes(_unacknowledgedRouteNote.ToArray());
        }

        /// <summary>
        /// Expects exactly one target, since Single throws otherwise. The note is reloaded by key
        /// only to copy its Image onto the selected entity. That entity then populates the view
        /// model, and the view is added through RegionTool.
        /// </summary>
        private void ShowDetailsExecute()
        {
            var detailView = Container.Resolve<RouteNoteDetailView>();
            var entity = TargetEntities.Single();

            var routeNote = Container.Resolve<IEntityDataService<RouteNote>>().RetrieveEntityByKey(entity.EntityKey);

            entity.Image = routeNote.Image;

            detailView.ViewModel.Populate(entity);

            RegionTool.AddView(detailView);
        }

        private void PrintRouteNotes()
        {
        }

        /// <summary>
        /// Builds a new list on every read, so it reflects the current selection; CanAcknowledge
        /// reads it twice.
        /// </summary>
        private List<RouteNote> _unacknowledgedRouteNote
        {
            get
            {
                return TargetEntities.Where(rn => rn.IsAcknowledged == false).ToList();
            }
        }
    }
}
