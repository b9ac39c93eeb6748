/*
 * Defines the saved settings for the maintenance views. There are four small settings types, each
 * a data contract with one member, a default set by SetDefaults and a schema version of 1.
 * MaintenancePersistableSettings holds one of each of these, together with a
 * ServiceTimeUpdaterViewSettings. Only properties marked DataMember are serialized. The
 * aggregate's SetDefaults builds every child and then calls that child's own SetDefaults, so a
 * freshly defaulted aggregate has no null child, while a deserialized one holds only what was
 * stored.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence
{
    [DataContract]
    public class CellEditViewSettings : SerializableObject
    {
        [DataMember]
        public bool ShowServiceLocations
        {
            get;
            set;
        }

        #region implementation of the abstract methods
        public override void SetDefaults()
        {
            ShowServiceLocations = false;
        }

        /// <summary>
        /// Schema version 1 of this settings layout, supplied to the SerializableObject base class.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }

    [DataContract]
    public class OrderListViewSettings : SerializableObject
    {
        [DataMember]
        public bool ShowOrdersForSessionOnly
        {
            get;
            set;
        }

        #region Implementation of the abstract methods
        public override void SetDefaults()
        {
            ShowOrdersForSessionOnly = false;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }

    [DataContract]
    public class OrderTypeSelectorTypeViewSettings : SerializableObject
    {
        [DataMember]
        public ClientOrderType ClientOrderType
        {
            get;
            set;
        }

        #region implementation of the abstract methods
        public override void SetDefaults()
        {
            // Simple is the order type in effect until a stored value replaces it.
            ClientOrderType = ClientOrderType.Simple; // Default
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }

    [DataContract]
    public class ServiceTimeUpdaterResultsViewSettings : SerializableObject
    {
        [DataMember]
        public string ResultsGridLayout
        {
            get;
            set;
        }

        #region implementation of the abstract methods
        /// <summary>
        /// Sets no default, so ResultsGridLayout stays null until a layout string has been stored.
        /// </summary>
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }

    /// <summary>
    /// Groups the settings of each maintenance view into one object derived from
    /// ServerPersistableData; each child is a separate data member and carries its own schema
    /// version besides this one.
    /// </summary>
    [DataContract]
    public class MaintenancePersistableSettings : Common.Core.Persistence.ServerPersistableData
    {
        [DataMember]
        public ServiceTimeUpdaterViewSettings ServiceTimeUpdaterViewSettings
        {
            get;
            set;
        }

        [DataMember]
        public CellEditViewSettings CellEditViewSettings
        {
            get;
            set;
        }

        [DataMember]
        public ServiceTimeUpdaterResultsViewSettings ServiceTimeUpdaterResultsViewSettings
        {
            get;
            set;
        }

        [DataMember]
        public OrderTypeSelectorTypeViewSettings OrderTypeSelectorTypeViewSettings
        {
            get;
            set;
        }

        [DataMember]
        public OrderListViewSettings OrderListViewSettings
        {
            get;
            set;
        }

        #region Implementation of the abstract methods
        /// <summary>
        /// Each child is created before its SetDefaults is called, because calling SetDefaults
        /// through the property first would act on whatever instance was there before, or on null.
        /// </summary>
        public override void SetDefaults()
        {
            this.ServiceTimeUpdaterViewSettings = new ServiceTimeUpdaterViewSettings();
            this.ServiceTimeUpdaterViewSettings.SetDefaults();
            this.CellEditViewSettings = new CellEditViewSettings();
            this.CellEditViewSettings.SetDefaults();
            this.ServiceTimeUpdaterResultsViewSettings = new ServiceTimeUpdaterResultsViewSettings();
            this.ServiceTimeUpdaterResultsViewSettings.SetDefaults();
            this.OrderTypeSelectorTypeViewSettings = new OrderTypeSelectorTypeViewSettings();
            this.OrderTypeSelectorTypeViewSettings.SetDefaults();
            this.OrderListViewSettings = new OrderListViewSettings();
            this.OrderListViewSettings.SetDefaults();
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
