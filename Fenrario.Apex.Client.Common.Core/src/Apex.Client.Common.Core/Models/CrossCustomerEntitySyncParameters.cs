using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// This object holds parameters to configure the process of entities synchronization between two tenants.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public class BelbemexOneV3EntitySyncParameters : IExtensibleDataObject
    {
        /// <summary>
        /// This defines which kinds of entities are migrated
        /// </summary>
        [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
        public class EntityMigrationOptions : IExtensibleDataObject
        {
            /// <summary>
            /// Gets or sets the data of members not known to this contract.
            /// </summary>
            public ExtensionDataObject ExtensionData
            {
                // Holds unknown elements on read and writes them back on write, so this object can
                // pass on members it has no property for.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the equipment of instance are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsEquipmentEnabled
            {
                // Each kind has its own flag. An absent flag reads as false, the same as one that
                // is sent switched off.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the equipment types of instance are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsEquipmentTypeEnabled
            {
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the locations of instance are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsLocationEnabled
            {
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the regions of instance are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsRegionEnabled
            {
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the workers of instance are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsWorkerEnabled
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Gets or sets the data of members not known to this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the legacy database identifier by which a customer can be found.
        /// </summary>
        [DataMember]
        public long CustomerEntityKey
        {
            // Zero when the message omits it.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the parameters to configure the scope of entities migration.
        /// </summary>
        [DataMember]
        public EntityMigrationOptions EntityOptions
        {
            // This is a different type from the EntityMigrationOptions nested in the other
            // parameter classes. Nested types are distinct per outer class even when they share a
            // simple name. Null when omitted.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether an entity migration should be triggered after pre-validation result is reviewed and acknowledged.
        /// </summary>
        [DataMember]
        public bool IsEntityMigrationEnabled
        {
            // The three step flags are independent booleans, and nothing in this class keeps one
            // on when another is or orders them. Each defaults to false.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether an entity verification should be triggered after entity migration result is reviewed and acknowledged.
        /// </summary>
        [DataMember]
        public bool IsPostVerificationEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if a pre-validation should be triggered prior to the migration process.
        /// </summary>
        [DataMember]
        public bool IsPreValidationEnabled
        {
            get;
            set;
        }
    }
}
