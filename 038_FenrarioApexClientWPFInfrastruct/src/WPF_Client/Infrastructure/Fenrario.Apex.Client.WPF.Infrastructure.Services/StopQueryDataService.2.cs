using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// The members of <see cref="IEntityDataService{T}"/> beyond Retrieve: the stops are read through the routes
    /// that hold them, so the other retrievals go through Retrieve; stops are saved through their routes.
    /// </summary>
    public partial class StopQueryDataService
    {
        #region IEntityDataService Implementation

        public RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var stops = Retrieve(options, info);
            return new RetrievalResults { Items = stops.ToArray(), TotalItems = stops.Count };
        }

        public List<Stop> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            return optionsCollection.SelectMany(options => Retrieve(options, info)).ToList();
        }

        public Stop RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public List<Stop> RetrieveEntitiesByKeys(List<long> keys, PropertyOptions propertyOptions = null, RetrievalInformation info = null, bool includeDeleted = false)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public Stop RefreshEntity(Stop item)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public bool Create(List<Stop> items)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        public void CreateAsync(List<Stop> items, Action successCallback = null, Action failureCallback = null)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        public bool Update(List<Stop> items, PropertyOptions updatePropertyOptions = null)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        public void UpdateAsync(List<Stop> items, Action successCallback = null, Action failureCallback = null, PropertyOptions updatePropertyOptions = null)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        public bool Delete(List<Stop> items)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        public bool Undelete(List<Stop> items)
        {
            throw new NotSupportedException("Stops are saved through their routes.");
        }

        #endregion
    }
}
