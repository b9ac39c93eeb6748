namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Fenrario.Base.Persistence;

    [DataContract]
    public class ConfigurableListViewSettings : SerializableObject
    {
        /// <summary>
        /// Dictionary with the FullName of the ListViewModel (ViewModelType), and the key to the load the configuration when needed.
        /// The configurator will be bound to the below dictionary and then bind and load the configuration.
        /// </summary>
        [DataMember]
        public Dictionary<string, Guid> ViewConfigurationDictionary { get; set; }

        public Guid? GetLastSelectedConfigurationKey(Type viewModelType)
        {
            // Entries are keyed by the type's FullName, so two types with the same full name share
            // one entry. A type whose FullName is null makes the dictionary throw
            // ArgumentNullException.
            if (ViewConfigurationDictionary.ContainsKey(viewModelType.FullName))
            {
                return ViewConfigurationDictionary[viewModelType.FullName];
            }
            // Null means no configuration was ever saved for this view model type.
            return null;
        }

        public void SaveLastSelectedConfigurationKey(Type viewModelType, Guid viewConfigKey)
        {
            // Only the last selection is kept per type. Saving again overwrites the earlier key
            // instead of adding a second one.
            if (ViewConfigurationDictionary.ContainsKey(viewModelType.FullName))
            {
                ViewConfigurationDictionary[viewModelType.FullName] = viewConfigKey;
            }
            else
            {
                ViewConfigurationDictionary.Add(viewModelType.FullName, viewConfigKey);
            }
        }

        public override void SetDefaults()
        {
            ViewConfigurationDictionary = new Dictionary<string, Guid>();
        }

        protected override int CurrentSchemaVersion => 1;
    }
}
