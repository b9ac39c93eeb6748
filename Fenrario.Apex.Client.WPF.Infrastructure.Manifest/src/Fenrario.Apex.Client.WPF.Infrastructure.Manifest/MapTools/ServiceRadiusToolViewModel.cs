using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using System.Windows.Input;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using ServiceRadius = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.ServiceRadius;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// View model for editing/viewing the service radius of the selected <see cref="Location"/> object
    /// </summary>
    public class ServiceRadiusToolViewModel : MapToolViewModel
    {
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;
        private readonly IEntityDataService<Depot> _depotDataService;
        private double _radiusValue;
        private DistanceUnit _radiusUnit;
        private ServiceRadius _mapServiceRadius;
        private Location _location;

        /// <summary>
        /// Initializes a new <see cref="ServiceRadiusToolViewModel"/> instance
        /// </summary>
        /// <param name="serviceLocationDataService">Service location data service</param>
        /// <param name="depotDataService">Depot data service</param>
        /// <param name="logger">The logger</param>
        public ServiceRadiusToolViewModel(
            IEntityDataService<ServiceLocation> serviceLocationDataService,
            IEntityDataService<Depot> depotDataService,
            ICustomLogger logger)
        {
            _serviceLocationDataService = serviceLocationDataService;
            _depotDataService = depotDataService;
            SaveCommand = new DelegateCommandEx(SaveExecute, logger, true);
        }

        /// <summary>
        /// Populates the view model based on the <see cref="serviceLocation"/> values.
        /// </summary>
        public void Populate(Location location)
        {
            _location = location;
            // The unit has to be set before RadiusValue, because the RadiusValue setter builds the
            // map radius from _radiusUnit. Swapping the two lines would draw the new value in the
            // previous location's unit. _location must also be set first, since the setter reads
            // its coordinate.
            _radiusUnit = _location.ServiceRadius.Unit;
            RadiusValue = _location.ServiceRadius.Value;
        }

        /// <summary>
        /// Command tied to the save button
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Property of the service radius value in the map (not edited unit)
        /// </summary>
        public double RadiusValue
        {
            get { return _radiusValue; }
            set 
            { 
                // This setter needs a populated _location, because UpdateServiceRadius reads its
                // coordinate.
                _radiusValue = value;
                UpdateServiceRadius();
                OnPropertyChanged("RadiusValue");
            }
        }

        /// <summary>
        /// Model that is being editable by change the map layer
        /// </summary>
        public ServiceRadius MapServiceRadius
        {
            get { return _mapServiceRadius; }
            set 
            {
                _mapServiceRadius = value;
                UpdateRadiusLength();
                OnPropertyChanged("MapServiceRadius");
            }
        }

        /// <summary>
        /// Updates the service radius based on the radius of the map service radius
        /// </summary>
        private void UpdateServiceRadius()
        {
            // This writes the field, not the MapServiceRadius property, so UpdateRadiusLength is
            // not called back. An edit to the value and an edit on the map therefore never loop
            // into each other.
            _mapServiceRadius = new ServiceRadius(_radiusValue, _radiusUnit, _location.Coordinate.ToSpatial());
            OnPropertyChanged("MapServiceRadius");
        }

        /// <summary>
        /// Updates the edit radius based on the map service radius
        /// </summary>
        private void UpdateRadiusLength()
        {
            // Only the number is taken from the map radius. The unit stays the one captured in
            // Populate. The backing field is written so that UpdateServiceRadius does not run
            // again.
            _radiusValue = MapServiceRadius.Radius.Value;
            OnPropertyChanged("RadiusValue");
        }

        /// <summary>
        /// Saves the service radius
        /// </summary>
        private void SaveExecute()
        {
            // The saved distance is the last edited value in the unit read in Populate.
            Distance radius = new Distance(_radiusValue, _radiusUnit);

            // Any location that is not a ServiceLocation is saved as a Depot.
            if (_location is ServiceLocation)
            {
                // Only key, version and the override are filled in. The property options below
                // mark ServiceAreaOverride as the property being updated.
                ServiceLocation serviceLocation = new ServiceLocation()
                {
                    EntityKey = _location.EntityKey,
                    Version = _location.Version,
                    ServiceAreaOverride = new Common.Core.Models.ServiceRadius() { Radius = radius },
                };
                _serviceLocationDataService.Update(new List<ServiceLocation> { serviceLocation }, new ServiceLocationPropertyOptions { ServiceAreaOverride = true });
            }
            else
            {
                Depot depot = new Depot()
                {
                    EntityKey = _location.EntityKey,
                    Version = _location.Version,
                    ServiceAreaOverride = new Common.Core.Models.ServiceRadius() { Radius = radius },
                };
                _depotDataService.Update(new List<Depot> { depot }, new DepotPropertyOptions { ServiceAreaOverride = true });
            }
            
            //Close the maptool after the save.
            CancelCommand.Execute(null);
        }
    }
}
