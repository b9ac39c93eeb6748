using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Persistence
{
    /// <summary>
    /// Only members marked DataMember are serialized; a property renamed here changes its stored
    /// member name unless the attribute sets Name.
    /// </summary>
    [DataContract]
    public class DepotEquipmentTypeQuantitiesEditViewSettings : Base.Persistence.SerializableObject
    {
        #region Public Properties

        [DataMember]
        public string EquipmentTypeGridLayout { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Nothing to set: the grid layout stays null until a layout is saved.
        /// </summary>
        public override void SetDefaults()
        {
        }

        /// <summary>
        ///     Override in derived classes to indicate the schema version of the object;
        ///     using the defaults from the constructor.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Keep in step with the serialized shape of this class.
            get { return 1; }
        }
        #endregion
    }

    [DataContract]
    public class PassAttributesDepotEquipmentTypeQuantitiesViewSettings : Base.Persistence.SerializableObject
    {
        #region Public Properties

        [DataMember]
        public string ResourcesGridLayout { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Leaves the layout string null, the same as the edit view settings.
        /// </summary>
        public override void SetDefaults()
        {
        }

        /// <summary>
        ///     Override in derived classes to indicate the schema version of the object;
        ///     using the defaults from the constructor.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }

    #region Settings Persistence Wrapper Classes
    
    /// <summary>
    /// Wraps the view settings of the passes module as one serialized unit.
    /// </summary>
    [DataContract]
    public class PassesPersistableSettings : ServerPersistableData
    {
        #region Public Properties

        [DataMember]
        public DepotEquipmentTypeQuantitiesEditViewSettings DepotEquipmentTypeQuantitiesEditViewSettings { get; set; }

        [DataMember]
        public PassAttributesDepotEquipmentTypeQuantitiesViewSettings PassAttributesDepotEquipmentTypeQuantitiesViewSettings { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Both nested settings are created here, so after this call neither property is null. A
        /// deserialized instance only gets what the stored data holds, and absent members stay
        /// null.
        /// </summary>
        public override void SetDefaults()
        {
            DepotEquipmentTypeQuantitiesEditViewSettings = new DepotEquipmentTypeQuantitiesEditViewSettings();
            // Each child is created first and then gets its own defaults applied.
            DepotEquipmentTypeQuantitiesEditViewSettings.SetDefaults();

            PassAttributesDepotEquipmentTypeQuantitiesViewSettings = new PassAttributesDepotEquipmentTypeQuantitiesViewSettings();
            PassAttributesDepotEquipmentTypeQuantitiesViewSettings.SetDefaults();
        }

        /// <summary>
        ///     Override in derived classes to indicate the schema version of the object;
        ///     using the defaults from the constructor.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            // Raise when members of this class change shape.
            get { return 1; }
        }
        #endregion
    }
    #endregion
}
