using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing EntityChildrenControl related settings.
    /// </summary>
    [DataContract]
    public class EntityChildrenControlSettings : SerializableObject
    {
        /// <summary>
        /// Retrieve a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <returns>The string containing the layout information in XML format.</returns>
        public string GetAssignedLayout(string identifier)
        {
            // Assigned and unassigned layouts are kept in separate dictionaries, so the same
            // identifier can hold one of each. Lookup is case-sensitive. A null identifier throws
            // ArgumentNullException, and an unknown one returns null.
            if (AssignedLayouts.ContainsKey(identifier))
                return AssignedLayouts[identifier];
            return null;
        }

        /// <summary>
        /// Retrieve a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <returns>The string containing the layout information in XML format.</returns>
        public string GetUnassignedLayout(string identifier)
        {
            // Reads only the unassigned dictionary, so a layout saved with SaveAssignedLayout is
            // never returned here.
            if (UnassignedLayouts.ContainsKey(identifier))
                return UnassignedLayouts[identifier];
            return null;
        }

        /// <summary>
        /// Save a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <param name="layout">The layout to store.</param>
        public void SaveAssignedLayout(string identifier, string layout)
        {
            // Overwrites any existing layout for the identifier, so the last save wins. Storing
            // null makes the getter indistinguishable from having no entry.
            if (AssignedLayouts.ContainsKey(identifier))
                AssignedLayouts[identifier] = layout;
            else
                AssignedLayouts.Add(identifier, layout);
        }

        /// <summary>
        /// Save a layout associated with a specific view and parent entity.
        /// </summary>
        /// <param name="identifier">The view identifier.</param>
        /// <param name="layout">The layout to store.</param>
        public void SaveUnassignedLayout(string identifier, string layout)
        {
            // Same insert-or-replace as the assigned case, but touching the unassigned dictionary
            // only.
            if (UnassignedLayouts.ContainsKey(identifier))
                UnassignedLayouts[identifier] = layout;
            else
                UnassignedLayouts.Add(identifier, layout);
        }

        /// <summary>
        /// Gets or sets the assigned layout collection.
        /// </summary>
        /// <value>The assigned layout collection.</value>
        [DataMember]
        public Dictionary<string, string> AssignedLayouts { get; set; }

        /// <summary>
        /// Gets or sets the unassigned layout collection.
        /// </summary>
        /// <value>The unassigned layout collection.</value>
        [DataMember]
        public Dictionary<string, string> UnassignedLayouts { get; set; }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Both dictionaries must exist before any get or save. If either is null, its get and
            // save methods throw NullReferenceException.
            AssignedLayouts = new Dictionary<string, string>();
            UnassignedLayouts = new Dictionary<string, string>();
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
