/*
 * Keeps a list of search strings that saves and restores itself through a configuration data
 * service under its Identifier. Serialize trims the list and saves it, and Deserialize merges
 * stored entries into the current ones. Both rely on the service passed to the public constructor.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models
{
    public class SearchHistory : List<string>, IClientConfigurationData
    {
        #region Private Members

        private const int _maxSearchItems = 1000;

        private readonly IClientConfigurationDataService _clientConfigurationDataService;

        #endregion

        #region Constructor

        public SearchHistory(IClientConfigurationDataService clientConfigurationDataService, string identifier)
        {
            _clientConfigurationDataService = clientConfigurationDataService;
            Identifier = identifier;
        }

        private SearchHistory()
        {
        }

        #endregion

        #region Public Properties

        public string Identifier { get; set; }

        public long SchemaVersion
        {
            get { return 1; }
        }

        #endregion

        public void Serialize()
        {
            if (Count > _maxSearchItems)
            {
                // Keeps at most 1000 entries by dropping from the start: with 1005 items,
                // RemoveRange(0, 5) removes the first five.
                RemoveRange(0, Count - _maxSearchItems);
            }

            _clientConfigurationDataService.Save(this);
        }

        public void Deserialize()
        {
            if (_clientConfigurationDataService.Restore(this) is SearchHistory areaHistory)
            {
                foreach (var item in areaHistory)
                {
                    // Restored entries are appended only when absent, so current entries keep
                    // their order and duplicates are skipped.
                    if (!Contains(item))
                    {
                        Add(item);
                    }
                }
            }
        }
    }
}
