using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing DialogViewSettingsCollections.
    /// </summary>
    [DataContract]
    public class DialogViewSettingsCollection : SerializableObject
    {
        /// <summary>
        /// Retrieve a DialogViewSettings based on the type.
        /// </summary>
        /// <param name="type">The type associated with the DialogViewSettings we want to retrieve.</param>
        /// <returns>an DialogViewSettings</returns>
        public DialogViewSettings GetSettings(System.Type type)
        {
            // Keys are Type.FullName, so two types with the same full name in different assemblies
            // share one entry. A null type throws NullReferenceException, and a missing entry
            // returns null rather than a default instance.
            if (Settings.ContainsKey(type.FullName))
                return Settings[type.FullName];
            return null;
        }

        /// <summary>
        /// Saves a DialogViewSettings 
        /// </summary>
        /// <param name="type">The type associated with the DialogViewSettings</param>
        /// <param name="settings">The DialogViewSettings to store.</param>
        public void SaveSettings(System.Type type, DialogViewSettings settings)
        {
            // Insert-or-replace: saving twice for one type keeps only the last settings. A null
            // settings value is stored and later reads back as null, the same as a missing entry.
            if (Settings.ContainsKey(type.FullName))
                Settings[type.FullName] = settings;
            else
                Settings.Add(type.FullName, settings);
        }

        /// <summary>
        /// A dictionary of DialogViewSettings.
        /// </summary>
        [DataMember]
        public Dictionary<string, DialogViewSettings> Settings { get; set; }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            Settings = new Dictionary<string, DialogViewSettings>();
        }

        /// <summary>
        /// Current 1. This number is checked against the version in the
        /// persistence object when initilizing to know whether or not
        /// it should upgrade the settings or just use them.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
