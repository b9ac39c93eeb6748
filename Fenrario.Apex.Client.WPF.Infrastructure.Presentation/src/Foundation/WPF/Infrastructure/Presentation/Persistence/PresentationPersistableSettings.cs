using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    /// <summary>
    /// The presentation settings persistence container. Available via the <see cref="PersistenceManager.PresentationSettings"/> property.
    /// </summary>
    [DataContract]
    public class PresentationPersistableSettings : ServerPersistableData
    {
        /// <summary>
        /// Gets or sets the entity child window settings.
        /// </summary>
        /// <value>The entity child window settings.</value>
        [DataMember]
        public EntityChildrenControlSettings EntityChildrenControlSettings { get; set; }

        /// <summary>
        /// Gets or sets the entity detail list window settings.
        /// </summary>
        /// <value>The entity detail list window settings.</value>
        [DataMember]
        public EntityDetailListControlSettings EntityDetailListControlSettings { get; set; }

        /// <summary>
        /// Gets or sets the entity lookup view settings.
        /// </summary>
        [DataMember]
        public EntityLookupViewSettings EntityLookupViewSettings { get; set; }

        /// <summary>
        /// Gets or sets the entity master detail view settings.
        /// </summary>
        [DataMember]
        public EntityMasterDetailViewSettings EntityMasterDetailViewSettings { get; set; }

        /// <summary>
        /// Gets or sets the layout perspective manager settings.
        /// </summary>
        [DataMember]
        public LayoutPerspectiveManagerSettings LayoutPerspectiveManagerSettings { get; set; }

        /// <summary>
        /// Gets or sets the enterprise view manager settings.
        /// </summary>
        [DataMember]
        public PrimaryEnterpriseViewManagerSettings PrimaryEnterpriseViewManagerSettings { get; set; }

        /// <summary>
        /// Gets or sets the DialogViewSettingsCollection.
        /// </summary>
        [DataMember]
        public DialogViewSettingsCollection DialogViewSettingsCollection { get; set; }

        /// <summary>
        /// Gets or sets the WorkspaceViewPerspectives.
        /// </summary> 
        [DataMember]
        public WorkspaceViewPerspectiveCollection WorkspaceViewPerspectives { get; set; }

        /// <summary>
        /// Gets or sets the ConfigurationViewListContentViewSettings
        /// </summary>
        [DataMember]
        public ConfigurationViewListContentViewSettings ConfigurationViewListContentViewSettings { get; set; }


        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // Each child is created and then given its own defaults, so its dictionaries and lists
            // exist before first use. A child added later needs both steps here, or its get and
            // save methods may hit a null collection. Calling this replaces every child object,
            // discarding all layouts and perspectives held in this container. The order of the
            // pairs does not matter, since no child's defaults read another child.
            EntityChildrenControlSettings = new EntityChildrenControlSettings();
            EntityChildrenControlSettings.SetDefaults();
            EntityDetailListControlSettings = new EntityDetailListControlSettings();
            EntityDetailListControlSettings.SetDefaults();
            EntityLookupViewSettings = new EntityLookupViewSettings();
            EntityLookupViewSettings.SetDefaults();
            EntityMasterDetailViewSettings = new EntityMasterDetailViewSettings();
            EntityMasterDetailViewSettings.SetDefaults();
            LayoutPerspectiveManagerSettings = new LayoutPerspectiveManagerSettings();
            LayoutPerspectiveManagerSettings.SetDefaults();
            DialogViewSettingsCollection = new DialogViewSettingsCollection();
            DialogViewSettingsCollection.SetDefaults();
            WorkspaceViewPerspectives = new WorkspaceViewPerspectiveCollection();
            WorkspaceViewPerspectives.SetDefaults();
            // Starts with an empty view list and no current view identifier.
            PrimaryEnterpriseViewManagerSettings = new PrimaryEnterpriseViewManagerSettings();
            PrimaryEnterpriseViewManagerSettings.SetDefaults();
            // This child's defaults add nothing, so its layout XML is still null after this pair.
            ConfigurationViewListContentViewSettings = new ConfigurationViewListContentViewSettings();
            ConfigurationViewListContentViewSettings.SetDefaults();
        }

        /// <summary>
        /// Current PresentationPersistableSettings version number. This number is checked against the version in the persistence object when initilizing to know whether or not it should upgrade the settings or just use them.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Each nested settings class carries its own version number, currently 1 in every
            // case. Raising this one does not change theirs.
            get { return 1; }
        }
        #endregion
    }
}
