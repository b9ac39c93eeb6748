/*
 * Narrows the dispatch manifest to the signed-in user's routes. After the base view is built, the
 * constructor sets its own title. It then replaces the data store's retrieval expressions with two
 * conditions: the dispatching phase, and a dispatcher key equal to the current user's key.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class MyRouteDispatchManifestView : RouteDispatchManifestView
    {
        #region Public Instance Constructors

        public MyRouteDispatchManifestView(IUnityContainer container,
            ICustomLogger logger,
            IEventAggregator eventAggregator,
            RouteDispatchManifestViewModel routeDispatchManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings,
            RouteScoreboardView routeScoreboardView,
            UserSession userSession)
            : base(container,
                logger,
                eventAggregator,
                routeDispatchManifestViewModel,
                manifestPersistableSettings,
                routeScoreboardView)
        {
            // The base constructor has already run, so ViewModel and its TitleInfo exist when this
            // line executes.
            ViewModel.TitleInfo.Title = Views.Resources.MyRouteDispatchManifestView.RouteDispatchingMyRoutesTitle;
            var dataStore = ViewModel.DataStore;
            // Assigning a new list discards any expressions set earlier. userSession.User must not
            // be null, or reading its EntityKey throws.
            dataStore.RetrievalExpressions = new System.Collections.Generic.List<SimpleExpressionBase>
            {
                RoutePhase.Dispatching.GetEqualToExpression(),
                new EqualToExpression {PropertyName = "Dispatcher.EntityKey", Value = userSession.User.EntityKey}
            };
        }

        #endregion // Public Instance Constructors
    }
}
