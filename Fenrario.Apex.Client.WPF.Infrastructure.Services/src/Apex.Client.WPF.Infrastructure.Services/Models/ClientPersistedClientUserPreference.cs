/*
 * Wraps one client user preference so it can be saved and restored through an injected
 * configuration data service. The two-argument constructor copies six stored fields from a
 * ClientUserPreference and keeps the service. Serialize hands the whole object to the service's
 * Save. Deserialize asks the service's Restore for the stored copy and copies its fields back.
 * Both calls depend on the service from that constructor, because the parameterless constructor
 * never assigns it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    public class ClientPersistedClientUserPreference : IClientConfigurationData
    {

        #region Fields
        private IClientConfigurationDataService _clientConfigurationDataService;
        #endregion

        #region Properties
        public string Identifier { get; set; }
        public string Grouping { get; set; }
        public byte[] Value { get; set; }
        public Guid ClientApplicationIdentifier { get; set; }
        public long Version { get; set; }
        public long EntityKey { get; set; }
        #endregion

        #region Constructors
        public ClientPersistedClientUserPreference(ClientUserPreference clientUserPreference, IClientConfigurationDataService clientConfigurationDataService)
        {
            Update(clientUserPreference);
            _clientConfigurationDataService = clientConfigurationDataService;
        }

        /// <summary>
        /// Only for deserialization when exists in persisted class
        /// </summary>
        public ClientPersistedClientUserPreference()
        {
            Default();
        }
        #endregion
        #region Methods

        public override string ToString()
        {
            // A null Identifier yields an empty string instead of null, so display code always
            // gets text.
            return Identifier == null ? "" : Identifier.ToString();
        }

        public void Default()
        {
        }

        private void Update(ClientUserPreference clientUserPreference)
        {
            Identifier = clientUserPreference.Identifier;
            Value = clientUserPreference.Value;
            ClientApplicationIdentifier = clientUserPreference.ClientApplicationIdentifier;
            Version = clientUserPreference.Version;
            Grouping = clientUserPreference.Grouping;
            EntityKey = clientUserPreference.EntityKey;
        }

        /// <summary>
        /// Copies the same six fields as the overload above, but from an already persisted
        /// instance; Deserialize uses it to overwrite this object with what Restore returned.
        /// </summary>
        private void Update(ClientPersistedClientUserPreference clientUserPreference)
        {
            Identifier = clientUserPreference.Identifier;
            Value = clientUserPreference.Value;
            ClientApplicationIdentifier = clientUserPreference.ClientApplicationIdentifier;
            Version = clientUserPreference.Version;
            Grouping = clientUserPreference.Grouping;
            EntityKey = clientUserPreference.EntityKey;
        }
        #endregion

        #region IClientConfigurationData Members
        /// <summary>
        /// Fixed at 1 for every instance; nothing in this class changes it.
        /// </summary>
        public long SchemaVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        /// <summary>
        /// Deserialize 
        /// </summary>
        public void Deserialize()
        {
            // The cast throws if Restore returns any other type. A null result passes through and
            // leaves every field unchanged.
            ClientPersistedClientUserPreference restoredPreference = (ClientPersistedClientUserPreference)_clientConfigurationDataService.Restore(this);
            if (restoredPreference != null)
            {
                Update(restoredPreference);
            }

            // if the person persisted was the data service case (created from new) we need to serialize - since somebody is now accessing
            // the object and will trust the default 
            if (restoredPreference == this)
            {
                Serialize();
            }
        }
        #endregion
    }
}
