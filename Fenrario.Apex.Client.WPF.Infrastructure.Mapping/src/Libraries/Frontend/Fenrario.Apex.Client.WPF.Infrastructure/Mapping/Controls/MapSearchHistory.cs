/*
 * Keeps past map search texts as a string list, with new texts appended at the end, stored through
 * IClientConfigurationDataService under the MapSearchHistory identifier. Deserialize merges stored
 * entries in without duplicates, and Serialize trims the list before saving it.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls 
{
    public class MapSearchHistory : List<string>, IClientConfigurationData
    {
        #region Private members
        
         private const int _maxSearchItems = 1000;
        private IClientConfigurationDataService _clientConfigurationDataService;
        
        #endregion Private members
        
        public MapSearchHistory(IClientConfigurationDataService clientConfigurationDataService)
        {
            _clientConfigurationDataService = clientConfigurationDataService;
        }
        
        private MapSearchHistory()
        { }
        
        public string Identifier
        {
            get { return "MapSearchHistory"; }
        }

        public long SchemaVersion
        {
            get { return 1; }
        }
        
        public void Serialize()
        {
            if (Count > _maxSearchItems)
            {
                // Drops entries from the front to keep 1000; with 1003 entries, RemoveRange(0, 3)
                // removes the first three.
                RemoveRange(0, Count - _maxSearchItems);
            }
            _clientConfigurationDataService.Save(this);
        }

        public void Deserialize()
        {
            // A restored object of any other type is ignored, and the list stays as it is.
            MapSearchHistory mapSearchHistory = _clientConfigurationDataService.Restore(this) as MapSearchHistory;
            if (mapSearchHistory != null)
            {
                foreach (string search in mapSearchHistory)
                {
                    if (Contains(search) == false)
                    {
                        Add(search);
                    }
                }
            }
        }
    }
}
