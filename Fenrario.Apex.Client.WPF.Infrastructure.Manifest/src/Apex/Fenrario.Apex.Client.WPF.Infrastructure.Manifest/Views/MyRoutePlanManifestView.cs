/*
 * Route planning manifest limited to the current user's routes. The constructor sets the title and
 * takes the planning retrieval expressions. It adds a condition that Router.EntityKey equals the
 * signed-in user's key, then stores the combined list on the data store. The title override
 * chooses among three resource strings, based on the rolling horizon permission and the current
 * routing session.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class MyRoutePlanManifestView : RoutePlanManifestView
    {
        #region Public Instance Constructors

        public MyRoutePlanManifestView(IUnityContainer container,
            ICustomLogger logger,
            IEventAggregator eventAggregator,
            IApplicationStatusService applicationStatusService,
            RouteManifestViewModel routeManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings,
            RouteScoreboardView routeScoreboardView,
            UserSession userSession)
            : base(container, logger, eventAggregator, applicationStatusService, routeManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            UpdateTitle();
            // The returned list has to accept Add, because the user filter is appended to it
            // before the list is assigned.
            var expressions = GetPlanningRetrievalExpressions();
            expressions.Add(new EqualToExpression { PropertyName = "Router.EntityKey", Value = userSession.User.EntityKey });
            ViewModel.DataStore.RetrievalExpressions = expressions;
        }

        #endregion // Public Instance Constructors

        #region Protected Instance Methods
        protected override void UpdateTitle()
        {
            // Example: with the permission and a current session whose IsRollingSession is true,
            // the rolling horizon title is used. With the permission but no session, Session is
            // null and the daily title is chosen.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                if (RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.IsRollingSession)
                {
                    ViewModel.UpdateTitle(ProjectResources.RollingHorizonRoutePlanningMyRoutesTitle);
                }
                else
                {
                    ViewModel.UpdateTitle(ProjectResources.DailyRoutePlanningMyRoutesTitle);
                }

                // Asks WPF to re-evaluate the CanExecute state of commands. This runs only on the
                // permission branch, which returns before the plain title below.
                CommandManager.InvalidateRequerySuggested();

                return;
            }

            // Reached only when the rolling horizon permission is absent, and no command requery
            // is requested.
            ViewModel.UpdateTitle(Views.Resources.MyRoutePlanManifestView.RoutePlanningMyRoutesTitle);
        }
        #endregion Protected Instance Methods
    }
}
