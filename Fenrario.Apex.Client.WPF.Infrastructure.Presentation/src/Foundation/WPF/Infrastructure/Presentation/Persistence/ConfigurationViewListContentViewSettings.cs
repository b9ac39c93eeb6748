using System.Runtime.Serialization;
using DevExpress.Xpf.LayoutControl;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The persistence model for storing ConfigurationViewListContentView related settings.
    /// </summary>
    [DataContract]
    public class ConfigurationViewListContentViewSettings : SerializableObject
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the LayoutManager for the ConfigurationViewListContentView
        /// </summary>
        [DataMember]
        public string ConfigurationViewListContentViewLayoutManagerXml { get; set; }        
        #endregion

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
          
        }

        /// <summary>
        /// Current ConfigurationViewListContentViewSettings version number.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // SetDefaults leaves the layout XML null, so a fresh or defaulted instance means no
            // saved layout, and readers must handle null. Raise this number when the data members
            // change, so stored copies are recognized as older.
            get { return 1; }
        }
        #endregion
    }
}
