/*
 * Lists routing sessions in one of two modes chosen by IsRollingSession: rolling sessions or
 * ordinary daily sessions. The flag is read on each call, so it decides which editor a new item
 * opens in, which column set the default view shows, and which sessions survive the filter after
 * the base class loads data. Opening a session sends the focused item to a manifest view in the
 * workspace region. The list reloads itself through Refresh when sessions are created or deleted
 * or an order import completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class SessionListViewModel : EntityListViewModel<DailyRoutingSession>
    {
        #region Fields
        /// <summary>
        /// Kept so that editors, open-view commands and property descriptor lists can be resolved
        /// when they are needed rather than in the constructor.
        /// </summary>
        private IUnityContainer _container;
        #endregion

        #region Constructors
        public SessionListViewModel(IRoutingSessionDataService fenrarioDataService, ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings,
            IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(fenrarioDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            _container = container;
            // The subscriptions live for the lifetime of this view model, and each of the three
            // handlers only calls Refresh(true, true).
            EventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Subscribe(HandleSessionCreatedEvent);
            EventAggregator.GetEvent<ImportCompletedEvent<Order>>().Subscribe(HandleOrdersImported);
            EventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Subscribe(HandleSessionDeletedEvent);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Decides the mode for every later command and data load; changing it does not reload the
        /// list by itself.
        /// </summary>
        public bool IsRollingSession { get; set; }
        #endregion

        #region Command Methods
        protected override void NewItemExecute(bool? remainOpen)
        {
            if (IsRollingSession)
            {
                var editorView = _container.Resolve<IEntityEditorView<RollingRoutingSession>>();
                // A null or true remainOpen gives CreateSingle, and false gives CreateMultiple;
                // for example, remainOpen = false lets the editor create several sessions in a
                // row.
                editorView.ViewModel.EditorMode = remainOpen == null || remainOpen.Value ? EntityEditorMode.CreateSingle : EntityEditorMode.CreateMultiple;
                // The editor starts with a single blank RollingRoutingSession, and the second
                // argument passes the type's default, which is null.
                editorView.ViewModel.Populate(new ObservableCollection<RollingRoutingSession> { new RollingRoutingSession() }, default(RollingRoutingSession));
                // Daily sessions in the else branch fall back to the base editor flow.
                RegionTool.AddView(editorView);
            }
            else
            {
                base.NewItemExecute(remainOpen);
            }
        }

        public override EntityViewConfiguration<DailyRoutingSession> GetDefaultCannedViewConfiguration()
        {
            IEnumerable<EntityPropertyDescriptor> propertyList;
            // Picks the descriptor list that matches the current mode, so the default columns
            // differ between rolling and daily lists.
            if (!IsRollingSession)
            {
                propertyList = new DailyRoutingSessionPropertyDescriptorList(_container, SingleRegionContext.Current);
            }
            else
            {
                propertyList = new RollingRoutingSessionPropertyDescriptorList(_container, SingleRegionContext.Current);
            }

            var viewConfiguration = new EntityViewConfiguration<DailyRoutingSession>
            {
                Expressions = new List<SimpleExpressionBase>(),
                ColumnsToDisplay = new ObservableCollection<ColumnAttributes>(),
                ColumnsToHide = new ObservableCollection<ColumnAttributes>(),
                SortingDetails = new ObservableCollection<SortingDetail>()
            };

            // Columns appear in descriptor-list order; null descriptors are skipped, and no
            // filters, hidden columns or sort orders are set up.
            foreach (var property in propertyList)
            {
                if (property != null)
                {
                    viewConfiguration.ColumnsToDisplay.Add(new ColumnAttributes { PropertyDescriptor = property, });
                }
            }

            return viewConfiguration;
        }

        protected override void OpenSelectedItemExecute()
        {
            var openSessionCommand = _container.Resolve<IOpenViewCommand>();
            openSessionCommand.ViewType = typeof(RouteQueryManifestView);
            // The focused session is handed over as the view parameter; if nothing is focused,
            // that parameter is null.
            openSessionCommand.OpenViewParameter = FocusedItem;
            openSessionCommand.TargetRegionName = "WorkspaceRegion";
            openSessionCommand.Execute(null);
        }
        #endregion

        #region LoadData Methods
        protected override EntityListViewModel<DailyRoutingSession>.DataLoadResult GetData()
        {
            var dataLoadResult = base.GetData();

            // Rolling mode keeps only sessions that are not deleted and are flagged as rolling;
            // items that are not already RollingRoutingSession instances are wrapped through its
            // copy constructor, then cast back so the list keeps its element type.
            if (IsRollingSession)
            {
                dataLoadResult.entities = dataLoadResult.entities
                .Where(s => !s.IsDeleted && s.IsRollingSession)
                .Select(s => s is RollingRoutingSession ? s : new RollingRoutingSession(s))
                .Cast<DailyRoutingSession>()
                .ToList();
            }
            else
            {
                // Daily mode keeps only sessions that are neither deleted nor flagged as rolling,
                // with no wrapping.
                dataLoadResult.entities = dataLoadResult.entities
                .Where(s => !s.IsDeleted && !s.IsRollingSession)
                .ToList();
            }
            return dataLoadResult;
        }
        #endregion

        #region Event Handlers
        private void HandleSessionCreatedEvent(List<DailyRoutingSession> sessions)
        {
            Refresh(true, true);
        }

        private void HandleSessionDeletedEvent(List<DailyRoutingSession> sessions)
        {
            Refresh(true, true);
        }

        private void HandleOrdersImported(object o)
        {
            Refresh(true, true);
        }
        #endregion
    }
}
