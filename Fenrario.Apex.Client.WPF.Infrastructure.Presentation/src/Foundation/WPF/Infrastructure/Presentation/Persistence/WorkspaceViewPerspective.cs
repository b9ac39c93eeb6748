using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing WorkspaceViewPerspectiveCollections.
    /// </summary>
    [DataContract]
    public class WorkspaceViewPerspectiveCollection : SerializableObject
    {
        /// <summary>
        /// Retrieve based on the type.
        /// </summary>
        /// <param name="type">The type associated with the record we want to retrieve.</param>
        /// <returns>a WorkspaceViewPerspective</returns>
        public WorkspaceViewPerspective GetPerspective(System.Type type)
        {
            // Keys are Type.FullName, so types with the same full name from different assemblies
            // share one perspective. A null type throws NullReferenceException, and an unknown
            // type returns null.
            if (Perspectives.ContainsKey(type.FullName))
                return Perspectives[type.FullName];
            return null;
        }

        /// <summary>
        /// Saves a WorkspaceViewPerspective 
        /// </summary>
        /// <param name="type">The type associated with the WorkspaceViewPerspective</param>
        /// <param name="perspective">The WorkspaceViewPerspective to store.</param>
        public void SavePerspective(System.Type type, WorkspaceViewPerspective perspective)
        {
            // Insert-or-replace: the last perspective saved for a type wins. A saved null reads
            // back the same as a missing entry.
            if (Perspectives.ContainsKey(type.FullName))
                Perspectives[type.FullName] = perspective;
            else
                Perspectives.Add(type.FullName, perspective);
        }

        /// <summary>
        /// A dictionary of WorkspaceViewPerspectives.
        /// </summary>
        [DataMember]
        public Dictionary<string, WorkspaceViewPerspective> Perspectives { get; set; }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Starts empty, so GetPerspective returns null for every type until a perspective is
            // saved.
            Perspectives = new Dictionary<string, WorkspaceViewPerspective>();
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
