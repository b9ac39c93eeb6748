/*
 * Dialog view model that gives one zone value to a batch of service locations. Populate reloads
 * each passed location by key through the data service and resets the dialog to editable mode. The
 * AssignZone command is enabled only while locations are loaded and Validate passes. Running it
 * updates the held locations, hands them to the data service, and closes the dialog when that call
 * reports success. Turning on AssignEmptyZone clears and locks the zone text, which is how an
 * empty zone passes validation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class ServiceLocationZoneEditViewModel : BaseDialogViewModel
    {
        private readonly ServiceLocationDataService _serviceLocationDataService;
        /// <summary>
        /// Set only by Populate; while null or empty, AssignZone stays disabled.
        /// </summary>
        private List<ServiceLocation> _serviceLocations;
        private string _zone;
        private bool _assignEmptyZone;
        private bool _zoneEditEnabled;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiceLocationZoneEditViewModel(ICustomLogger customLogger,
            ServiceLocationDataService serviceLocationDataService)
        {
            _serviceLocationDataService = serviceLocationDataService;
            TitleInfo.Title = ProjectResources.AssignZoneCaption;

            AssignZone = new DelegateCommandEx<object>(
                AssignZoneExecute, AssignZoneCanExecute, customLogger, true);
        }


        public ICommand AssignZone { set; get; }


        public string Zone
        {
            get { return _zone; }
            set
            {
                if (_zone != value)
                {
                    _zone = value;
                    OnPropertyChanged("Zone");
                }
            }
        }


        public bool AssignEmptyZone
        {
            get { return _assignEmptyZone; }
            set
            {
                if (_assignEmptyZone != value)
                {
                    _assignEmptyZone = value;
                    // Turning the flag on clears Zone and locks editing. Turning it off unlocks
                    // editing but keeps the cleared text, so Validate rejects it until a zone is
                    // typed.
                    if (value)
                    {
                        Zone = string.Empty;
                        ZoneEditEnabled = false;
                    }
                    else
                    {
                        ZoneEditEnabled = true;
                    }
                    OnPropertyChanged("AssignEmptyZone");
                }
            }
        }


        public bool ZoneEditEnabled
        {
            get { return _zoneEditEnabled; }
            set
            {
                if (_zoneEditEnabled != value)
                {
                    _zoneEditEnabled = value;
                    OnPropertyChanged("ZoneEditEnabled");
                }
            }
        }


        public void Populate(List<ServiceLocation> serviceLocations)
        {
            // Holds the entities returned by RetrieveEntityByKey for each key, not the passed
            // list's items.
            _serviceLocations = serviceLocations.Select(
                sl => _serviceLocationDataService.RetrieveEntityByKey(sl.EntityKey)).ToList();
            // Set explicitly because the AssignEmptyZone setter does nothing when the flag is
            // already false, which would leave editing disabled.
            ZoneEditEnabled = true;
            AssignEmptyZone = false;
        }


        /// <summary>
        /// Validate implementation.
        /// </summary>
        /// <returns>Validation Result</returns>
        public override ValidationResult Validate()
        {
            // The zone validator runs first; its error wins over the empty-zone check.
            ValidationResult result = Location.ZoneValidator.Validate(Zone, CultureInfo.CurrentUICulture);
            if (result != null && result.ErrorContent != null)
            {
                ValidationErrorString = result.ErrorContent.ToString();
                return result;
            }

            // An empty zone is accepted only when AssignEmptyZone is set; for example, Zone ""
            // with the flag off fails here.
            if (!AssignEmptyZone && string.IsNullOrEmpty(Zone))
            {
                result = new ValidationResult(false, ProjectResources.ZoneCannotBeEmptyMessage);
                ValidationErrorString = result.ErrorContent.ToString();
                return result;
            }

            ValidationErrorString = string.Empty;
            return result;
        }


        private bool AssignZoneCanExecute(object view)
        {
            // Re-evaluates validation on each can-execute query, refreshing ValidationErrorString
            // as a side effect.
            return _serviceLocations != null && _serviceLocations.Any() && Validate().IsValid;
        }


        private void AssignZoneExecute(object view)
        {
            _serviceLocations.ForEach(s => { s.Action = ActionType.Update; });
            _serviceLocations.ForEach(s => { s.Zone = Zone; });

            // On a false result the dialog stays open, but each location already carries the new
            // zone and Update action.
            if ((_serviceLocationDataService.AssignZone(_serviceLocations, Zone)))
            {
                Close.Execute(view);
            }
        }
    }
}
