/*
 * A dialog view model that writes one load priority onto a batch of routes or a batch of route
 * templates and then saves them. Populate chooses which list is active. The command is enabled
 * only while CanEditLoadPriority is true. When it runs, it gives every item either the same value
 * or an increasing sequence that starts at that value. It then calls Update on the matching data
 * service with only LoadPriority flagged, and asks the dialog to close.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AssignLoadPriorityViewModel : BaseDialogViewModel
    {
        #region Fields


        private readonly IEntityDataService<Common.Core.Models.Route> _routeDataService;
        private readonly IEntityDataService<Common.Core.Models.RouteTemplate> _routeTemplateDataService;
	    private readonly Common.Foundation.Interfaces.ICustomLogger _logger;

        /// <summary>
        /// After either Populate overload, at most one of these two lists is non-null.
        /// AssignLoadPriorityExecute checks _routes first.
        /// </summary>
        private List<Common.Core.Models.Route> _routes;
        private List<Common.Core.Models.RouteTemplate> _routeTemplates;
        /// <summary>
        /// This flag is the only condition CanAssignLoadPriorityExecute checks, so the command
        /// stays disabled until the view sets it to true.
        /// </summary>
        private bool _canEditLoadPriority;
        /// <summary>
        /// This is held as a nullable decimal for the editor, but it is applied as a short. See
        /// AssignLoadPriorityExecute.
        /// </summary>
        private decimal? _loadPriority;
        private bool _incrementLoadPriority;

        #endregion

        #region Constructors


        public AssignLoadPriorityViewModel(IEntityDataService<Common.Core.Models.Route> routeDataService,
            IEntityDataService<Common.Core.Models.RouteTemplate> routeTemplateDataService,
			Common.Foundation.Interfaces.ICustomLogger logger)
        {
            _routeDataService = routeDataService;
            _routeTemplateDataService = routeTemplateDataService;
	        _logger = logger;
	        _logger.SetLoggerName(GetType());

            TitleInfo.Title = ProjectResources.AssignLoadPriorityCaption;

            AssignLoadPriorityCommand = new DelegateCommandEx(AssignLoadPriorityExecute,
                CanAssignLoadPriorityExecute, _logger, true);
        }


        #endregion

        #region Properties

        /// <summary>
        /// Sets the Load Priority for the specified routes or route templates.
        /// </summary>
        public ICommand AssignLoadPriorityCommand { get; private set; }


        public string AssignCaption
        {
            get { return ProjectResources.AssignCaption; }
        }

        public string CancelCaption
        {
            get { return ProjectResources.CancelCaption; }
        }

        public string LoadPriorityCaption
        {
            get { return ProjectResources.LoadPriorityCaption; }
        }

        public string IncrementLoadPriorityCaption
        {
            get { return ProjectResources.IncrementLoadPriorityCaption; }
        }

        public bool CanEditLoadPriority
        {
            get { return _canEditLoadPriority; }
            set
            {
                if (_canEditLoadPriority != value)
                {
                    _canEditLoadPriority = value;
                    OnPropertyChanged("CanEditLoadPriority");
                }
            }
        }

        /// <summary>
        /// The load priority to assign
        /// </summary>
        public decimal? LoadPriority
        {
            get { return _loadPriority; }
            set
            {
                if (_loadPriority != value)
                {
                    _loadPriority = value;
                    OnPropertyChanged("LoadPriority");
                }
            }
        }

        public bool IncrementLoadPriority
        {
            get { return _incrementLoadPriority; }
            set
            {
                if (_incrementLoadPriority != value)
                {
                    _incrementLoadPriority = value;
                    OnPropertyChanged("IncrementLoadPriority");
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The other list is cleared so the command cannot also save templates from an earlier
        /// call. LoadPriority is reset so a value entered before does not carry over.
        /// </summary>
        public void Populate(List<Common.Core.Models.Route> routes)
        {
            _routes = routes;
            _routeTemplates = null;
            LoadPriority = null;
        }

        public void Populate(List<Common.Core.Models.RouteTemplate> routeTemplates)
        {
            _routeTemplates = routeTemplates;
            _routes = null;
            LoadPriority = null;
        }

        #endregion

        #region Private/Protected Methods
        private bool CanAssignLoadPriorityExecute(object o)
        {
            return CanEditLoadPriority;
        }

        /// <summary>
        /// Assign the entered Load Priority to all routes or route templates in this ViewModel's collection.
        /// </summary>
        private void AssignLoadPriorityExecute(object o)
        {
            short counter = 0;
            // A null priority becomes 0. The cast drops any fraction, so 2.9 becomes 2. An
            // explicit decimal-to-short conversion throws OverflowException for values outside
            // -32768..32767.
            short loadPriority = LoadPriority.HasValue ? (short)LoadPriority.Value : (short)0;
            if (_routes != null)
            {
                foreach (var route in _routes)
                {
                    // When incrementing, counter is post-incremented per item. A priority of 5 on
                    // three routes gives 5, 6 and 7. Otherwise each route gets 5.
                    route.LoadPriority = !IncrementLoadPriority ? loadPriority : (short)(loadPriority + counter++);
                }

                // The whole list goes to the service in one call. The options flag only
                // LoadPriority among the route's properties.
                _routeDataService.Update(_routes, new RoutePropertyOptions { LoadPriority = true });
            }
            else if (_routeTemplates != null)
            {
                foreach (var routeTempalte in _routeTemplates)
                {
                    // counter starts at 0 here as well, because only one of the two branches runs
                    // per execution.
                    routeTempalte.LoadPriority = !IncrementLoadPriority ? loadPriority : (short)(loadPriority + counter++);
                }

                _routeTemplateDataService.Update(_routeTemplates, new RouteTemplatePropertyOptions { LoadPriority = true });
            }

            // The close is requested even when neither list was populated, in which case nothing
            // is saved.
            FireRequestClose(o);
        }
        #endregion
    }
}
