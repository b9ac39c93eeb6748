using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing LayoutPerspectiveManager related settings.
    /// </summary>
    [DataContract]
    public class LayoutPerspectiveManagerSettings : SerializableObject
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the CurrentLayoutPerspectiveIdentifier.
        /// </summary>
        [DataMember]
        public string CurrentLayoutPerspectiveIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the list containing registered Layout Perspectives.
        /// </summary>
        [DataMember]
        public List<LayoutPerspective> LayoutPerspectives { get; set; }

        #endregion

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // CurrentLayoutPerspectiveIdentifier stays null, so a defaulted instance has an empty
            // perspective list and no current selection. Nothing in this class keeps the
            // identifier matching an entry in the list.
            LayoutPerspectives = new List<LayoutPerspective>();
        }

        /// <summary>
        /// Current 1. This number is checked against the version in the
        /// persistence object when initilizing to know whether or not
        /// it should upgrade the settings or just use them.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Raise this when the data members change, so older stored copies can be told apart.
            get { return 1; }
        }
        #endregion
    }
}
