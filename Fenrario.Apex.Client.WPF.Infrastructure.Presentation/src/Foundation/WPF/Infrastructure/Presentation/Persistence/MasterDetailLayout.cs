using System.Runtime.Serialization;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// Represents a persisted MasterDetailLayout.
    /// </summary>
    [DataContract]
    public class MasterDetailLayout : SerializableObject
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [details view collapsed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [details view collapsed]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool DetailsViewCollapsed { get; set; }

        /// <summary>
        /// Gets or sets the master view height percentage.
        /// </summary>
        /// <value>
        /// The master view height percentage.
        /// </value>
        [DataMember]
        public double? MasterViewHeightPercentage { get; set; }

        #endregion

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // MasterViewHeightPercentage is left null, meaning no saved split; only an explicit
            // assignment gives it a value. Assigning false matches the bool default, so this line
            // only matters when SetDefaults runs on an instance that was already used.
            DetailsViewCollapsed = false;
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
