using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using System.Windows.Input;
using Coordinate = Fenrario.Base.Spatial.Coordinate;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// View model for editing/viewing the geocode of the selected <see cref="Location"/> object
    /// </summary>
    public class GeocodeToolViewModel : MapToolViewModel
    {
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;
        private readonly IEntityDataService<Depot> _depotDataService;
        private double _latitude;
        private double _longitude;
        private Location _location;

        /// <summary>
        /// Initializes a new <see cref="GeocodeToolViewModel"/> instance
        /// </summary>
        /// <param name="serviceLocationDataService">Service location data service</param>
        /// <param name="depotDataService">Depot data service</param>
        /// <param name="logger">The logger</param>
        public GeocodeToolViewModel(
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
            // Any location that is not a ServiceLocation becomes a Depot. Only EntityKey, Version,
            // Coordinate and ServiceAreaOverride are copied, so edits never reach the passed-in
            // object. A null location throws when its EntityKey is read.
            if (location is ServiceLocation)
            {
                Location = new ServiceLocation()
                {
                    EntityKey = location.EntityKey,
                    Version = location.Version,
                    Coordinate = location.Coordinate,
                    ServiceAreaOverride = location.ServiceAreaOverride,
                };
            }
            else
            {
                Location = new Depot()
                {
                    EntityKey = location.EntityKey,
                    Version = location.Version,
                    Coordinate = location.Coordinate,
                    ServiceAreaOverride = location.ServiceAreaOverride,
                };
            }
        }

        /// <summary>
        /// Command tied to the save button
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Property of the longitude in the map current location
        /// </summary>
        public double Longitude
        {
            get { return _longitude; }
            set
            {
                // This must be assigned before UpdateLocation, which reads both values back
                // through the getters.
                _longitude = value;
                // Arguments go longitude first, latitude second, as in the Latitude setter. For
                // example, a click at latitude 40.5 and longitude -75.2 builds Coordinate(-75.2,
                // 40.5).
                UpdateLocation(new Coordinate(Longitude, Latitude));
                OnPropertyChanged("Location");
                OnPropertyChanged("Longitude");
            }
        }

        /// <summary>
        /// Property of the latitude in the map current location
        /// </summary>
        public double Latitude
        {
            get { return _latitude; }
            set
            {
                _latitude = value;
                // UpdateLocation replaces _location with a new object instead of changing it, so
                // "Location" is raised to make bindings pick up the new reference.
                UpdateLocation(new Coordinate(Longitude, Latitude));
                OnPropertyChanged("Location");
                OnPropertyChanged("Latitude");
            }
        }

        /// <summary>
        /// The geocode object being shown in the map
        /// </summary>
        public Location Location
        {
            get { return _location; }
            set
            {
                // The backing fields are set directly rather than through the Latitude and
                // Longitude setters. Those setters would call UpdateLocation and replace the
                // object just assigned. A null value throws when its Coordinate is read.
                _location = value;
                var coordinate = _location.Coordinate.ToSpatial();
                _latitude = coordinate.LatitudeAsDouble;
                _longitude = coordinate.LongitudeAsDouble;

                OnPropertyChanged("Latitude");
                OnPropertyChanged("Longitude");
                OnPropertyChanged("Location");
            }
        }

        /// <summary>
        /// Updates the location to have the new coordinate
        /// </summary>
        /// <param name="coordinate"> Coordinate of the geocode</param>
        private void UpdateLocation(Coordinate coordinate)
        {
            // This uses the same type split as Populate. The object initializer reads the old
            // object through Location before the assignment replaces it, so key, version and
            // override carry over.
            if (_location is ServiceLocation)
                _location = new ServiceLocation()
                {
                    EntityKey = Location.EntityKey,
                    Version = Location.Version,
                    Coordinate = new Common.Core.Models.Coordinate(coordinate),
                    ServiceAreaOverride = Location.ServiceAreaOverride,
                };
            else
                _location = new Depot()
                {
                    EntityKey = Location.EntityKey,
                    Version = Location.Version,
                    Coordinate = new Common.Core.Models.Coordinate(coordinate),
                    ServiceAreaOverride = Location.ServiceAreaOverride,
                };
        }

        /// <summary>
        /// Saves the geocode
        /// </summary>
        private void SaveExecute()
        {
            // Only the Coordinate and ServiceAreaOverride flags are sent; Version travels with the
            // copied object. If Update throws, CancelCommand is not reached and the tool stays
            // open.
            if (Location is ServiceLocation)
            {
                _serviceLocationDataService.Update(new List<ServiceLocation> { (ServiceLocation)Location }, new ServiceLocationPropertyOptions { Coordinate = true, ServiceAreaOverride = true});
            }
            else
            {
                _depotDataService.Update(new List<Depot> { (Depot)Location }, new DepotPropertyOptions { Coordinate = true, ServiceAreaOverride = true });
            }
            
            //Close the maptool after the save.
            CancelCommand.Execute(null);
        }
    }
}
