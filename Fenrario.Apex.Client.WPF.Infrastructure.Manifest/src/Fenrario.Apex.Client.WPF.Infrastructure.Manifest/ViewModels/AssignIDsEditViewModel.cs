/*
 * Lets a user give a list of routes sequential identifiers built from a prefix and a starting
 * number, then remembers both in the manifest view settings. The caller sets Routes, the dialog
 * binds Seed and Prefix, and AssignIDsCommand passes all three to the route manipulation service
 * before saving the values and closing. Users with the HasNewAssignRouteIds permission see the
 * last saved prefix and number filled in; other users start from empty text.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AssignIDsEditViewModel : BaseDialogViewModel
    {
        public List<Route> Routes;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        public AssignIDsEditViewModel(IUnityContainer container, IRouteManipulationService routeManipulationService, ICustomLogger customLogger, ManifestPersistableSettings manifestPersistableSettings)
        {
            _container = container;
            _logger = customLogger;
            _logger.SetLoggerName(GetType());
            _routeManipulationService = routeManipulationService;
            // The settings object has to be taken here, before the permission check below reads
            // its saved prefix and starting number.
            _manifestViewSettings = manifestPersistableSettings.ManifestViewSettings;
            // delegate command
            AssignIDsCommand = new DelegateCommandEx(AssignIDsExecute, CanAssignIDsExecute,
                _logger);

            if (HasNewAssignRouteIds)
            {
                // Null saved values become empty text, so a first use with nothing stored leaves
                // Seed empty and the command disabled until a number is typed.
                _prefix = _manifestViewSettings.AssignSequentialRouteIdsPrefix ?? "";
                _seed = _manifestViewSettings.AssignSequentialRouteIdsStartingRouteNumber ?? ""; 
            }
            TitleInfo.Title = ProjectResources.AssignSequentialRouteIdentifiersTitle;
            // Without the permission, this keeps the command disabled until HasUnsavedChanges is
            // set true, even if Seed already has text.
            HasUnsavedChanges = false;
        }

        #region Fields
        private string _seed = string.Empty;
        private string _prefix = string.Empty;
        #endregion Fields

        #region Properties

        public string Seed
        {
            get { return _seed; }
            set
            {
                if (_seed != value)
                {
                    _seed = value;
                    OnPropertyChanged("Seed");
                }
            }
        }

        public string Prefix
        {
            get { return _prefix; }
            set
            {
                if (_prefix != value)
                {
                    _prefix = value;
                    OnPropertyChanged("Prefix");
                }
            }
        }


        public bool HasNewAssignRouteIds => UserPermissions.HasNewAssignRouteIds;

        public ICommand AssignIDsCommand { get; private set; }

        private ManifestViewSettings _manifestViewSettings { get; set; }

        #endregion Properties

        #region Commands
        /// <summary>
        /// With the permission a non-empty Seed is enough; without it Seed must be non-empty and
        /// HasUnsavedChanges true, so Seed "100" with no unsaved changes gives false.
        /// </summary>
        private bool CanAssignIDsExecute(object o)
        {
            if (HasNewAssignRouteIds)
            {
                return Seed != string.Empty;
            }
            return HasUnsavedChanges && Seed != string.Empty;
        }

        private void AssignIDsExecute(object o)
        {
            // Identifiers are assigned before the values are stored, so the saved prefix and
            // number are the ones just used and fill the fields the next time the dialog opens.
            _routeManipulationService.AssignIdentifiersForRoutes(Routes, Seed, Prefix);
            _manifestViewSettings.AssignSequentialRouteIdsPrefix = _prefix;
            _manifestViewSettings.AssignSequentialRouteIdsStartingRouteNumber = _seed; // store for next time.
            FireRequestClose(o);
        }
        #endregion Commands

    }
}
