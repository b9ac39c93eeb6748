using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing <see cref="PrimaryEnterpriseView"/> related settings.
    /// </summary>
    public class PrimaryEnterpriseViewManagerSettings : SerializableObject
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the identifier of the current primary enterprise view.
        /// </summary>
        [DataMember]
        public string CurrentPrimaryEnterpriseViewIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the list containing registered primary enterprise views.
        /// </summary>
        [DataMember]
        public List<PrimaryEnterpriseView> PrimaryEnterpriseViews { get; set; }

        #endregion

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Only the list is defaulted; CurrentPrimaryEnterpriseViewIdentifier stays null, so
            // consumers must handle having no current view. Nothing here ties the identifier to an
            // entry in the list, so a stored identifier may name a view that is not present.
            PrimaryEnterpriseViews = new List<PrimaryEnterpriseView>();
        }

        /// <summary>
        /// Current PrimaryEnterpriseViewManagerSettings version number. This number is checked against the version in the persistence object when initilizing to know whether or not it should upgrade the settings or just use them.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Raise this when the data members change, so older stored copies are recognized.
            get { return 1; }
        }
        #endregion
    }
}
