using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing EntityMasterDetailView related settings.
    /// </summary>
    [DataContract]
    public class EntityMasterDetailViewSettings : SerializableObject
    {
        #region Public methods

        /// <summary>
        /// Retrieve a MasterDetailLayout associated with a specific view.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <returns>An MasterDetailLayout.</returns>
        public MasterDetailLayout GetLayout(string identifier)
        {
            // Master layouts and detail layouts are kept in separate dictionaries under the same
            // identifier, so saving one never touches the other. An unknown identifier returns
            // null, and a null identifier throws ArgumentNullException.
            if (Layouts.ContainsKey(identifier))
                return Layouts[identifier];
            return null;
        }

        /// <summary>
        /// Save a MasterDetailLayout associated with a specific view.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <param name="layout">The MasterDetailLayout to store.</param>
        public void SaveLayout(string identifier, MasterDetailLayout layout)
        {
            // The MasterDetailLayout is stored by reference, so later changes to the caller's
            // object also change what this dictionary holds.
            if (Layouts.ContainsKey(identifier))
                Layouts[identifier] = layout;
            else
                Layouts.Add(identifier, layout);
        }

        /// <summary>
        /// Retrieve a detail layout associated with a specific view.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <returns>The string containing the details layout information in XML format.</returns>
        public string GetDetailLayout(string identifier)
        {
            // Returns only the detail XML. Restoring a full view needs both this and GetLayout,
            // and either may be null independently of the other.
            if (DetailLayouts.ContainsKey(identifier))
                return DetailLayouts[identifier];
            return null;
        }

        /// <summary>
        /// Save a detail layout associated with a specific view.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <param name="layout">The detail layout to store.</param>
        public void SaveDetailLayout(string identifier, string layout)
        {
            // Last save wins. A null layout reads back as null, just like a missing entry.
            if (DetailLayouts.ContainsKey(identifier))
                DetailLayouts[identifier] = layout;
            else
                DetailLayouts.Add(identifier, layout);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the master layout collection.
        /// </summary>
        /// <value>The master layout collection.</value>
        [DataMember]
        public Dictionary<string, MasterDetailLayout> Layouts { get; set; }

        /// <summary>
        /// Gets or sets the detail layout collection.
        /// </summary>
        /// <value>The detail layout collection.</value>
        [DataMember]
        public Dictionary<string, string> DetailLayouts { get; set; }

        #endregion

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Both dictionaries are created together. If either is null, its get and save methods
            // throw NullReferenceException.
            Layouts = new Dictionary<string, MasterDetailLayout>();
            DetailLayouts = new Dictionary<string, string>();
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
