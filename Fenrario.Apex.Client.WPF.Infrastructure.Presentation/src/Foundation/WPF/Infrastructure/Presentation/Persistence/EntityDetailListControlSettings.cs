using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing EntityDetailListControl related settings.
    /// </summary>
    [DataContract]
    public class EntityDetailListControlSettings : SerializableObject
    {
        /// <summary>
        /// Retrieve a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <returns>The string containing the layout information in XML format.</returns>
        public string GetLayout(string identifier)
        {
            // An unknown identifier returns null, not an empty layout. The comparison is
            // case-sensitive, and a null identifier throws ArgumentNullException.
            if (Layouts.ContainsKey(identifier))
                return Layouts[identifier];
            return null;
        }

        /// <summary>
        /// Save a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <param name="layout">The layout to store.</param>
        public void SaveLayout(string identifier, string layout)
        {
            // Insert-or-replace keyed by identifier: the last save wins, and a saved null reads
            // back exactly like a missing entry.
            if (Layouts.ContainsKey(identifier))
                Layouts[identifier] = layout;
            else
                Layouts.Add(identifier, layout);
        }

        /// <summary>
        /// Gets or sets the layout collection.
        /// </summary>
        /// <value>The layout collection.</value>
        [DataMember]
        public Dictionary<string, string> Layouts { get; set; }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Starts empty, so a defaulted instance answers every lookup with null.
            Layouts = new Dictionary<string, string>();
        }

        /// <summary>
        /// Current 1. This number is checked against the version in the
        /// persistence object when initilizing to know whether or not
        /// it should upgrade the settings or just use them.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Raise this when the data members change, so stored copies with the older shape can
            // be told apart.
            get { return 1; }
        }
        #endregion
    }
}
