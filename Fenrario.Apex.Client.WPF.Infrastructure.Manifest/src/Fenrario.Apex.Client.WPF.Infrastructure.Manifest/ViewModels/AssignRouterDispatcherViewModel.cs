/*
 * Assigns either a dispatcher or a router to a set of routes through the route manipulation
 * service. Populate must run first: it stores the routes, picks the role, which also sets the
 * dialog title, and preselects the signed-in user from the UserSession resolved from the
 * container. AssignUserCommand is enabled only while a user is chosen. When it runs, it calls the
 * service method that matches the role and then closes the dialog.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AssignRouterDispatcherViewModel : BaseDialogViewModel
    {
        private readonly IUnityContainer _container;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _logger;
        private List<Route> _routes;
        private RouteManagerType _routeManagerType;
        private User _routeManager;

        public AssignRouterDispatcherViewModel(IUnityContainer container, IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _container = container;
            _routeManipulationService = routeManipulationService;
            _logger = customLogger;

            InitializeCommands();
        }

        public RouteManagerType RouteManagerType
        {
            get { return _routeManagerType; }

            // The title is set on every assignment, whether or not the value changed; a value
            // other than Dispatcher or Router leaves the title as it was.
            private set
            {
                if (RouteManagerType != value)
                {
                    _routeManagerType = value;
                    OnPropertyChanged("RouteManagerType");
                }
                if (value == RouteManagerType.Dispatcher)
                {
                    TitleInfo.Title = ProjectResources.AssignDispatcherCaption;
                    
                }
                else if (value == RouteManagerType.Router)
                {
                    TitleInfo.Title = ProjectResources.AssignRouterCaption;
                }
            }
        }

        public User RouteManager
        {
            get { return _routeManager; }

            // A non-null user also refreshes RouteManagerLookupText from its ToString text;
            // assigning null clears the user but leaves the last lookup text in place.
            set
            {
                if (RouteManager != value)
                {
                    _routeManager = value;
                    OnPropertyChanged("RouteManager");
                }
                if (value != null)
                {
                    RouteManagerLookupText = value.ToString();
                }
            }
        }

        public ICommand AssignUserCommand { get; private set; }
        public string RouteManagerLookupText { get; set; }
        

        public void Populate(List<Route> routes, RouteManagerType routeManagerType)
        {
            _routes = routes;
            RouteManagerType = routeManagerType;

            var userSession = _container.Resolve<UserSession>();
            // Defaulting to the current user enables the command as soon as the dialog opens,
            // provided the session holds a user.
            RouteManager = userSession.User;
        }

        private void InitializeCommands()
        {
            AssignUserCommand = new DelegateCommandEx(AssignUserExecute, AssignUserCanExecute, _logger);
        }

        private void AssignUserExecute(object o)
        {
            // Only Dispatcher leads to AssignDispatcher; every other role value, Router included,
            // goes to AssignRouter.
            if (RouteManagerType == RouteManagerType.Dispatcher)
            {
                _routeManipulationService.AssignDispatcher(_routes, RouteManager);
            }
            else
            {
                _routeManipulationService.AssignRouter(_routes, RouteManager);
            }

            FireRequestClose(o);
        }

        private bool AssignUserCanExecute(object o)
        {
            return RouteManager != null;
        }
    }
}
