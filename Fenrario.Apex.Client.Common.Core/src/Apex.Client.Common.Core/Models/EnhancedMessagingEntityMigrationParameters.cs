using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// This object holds parameters to configure the process of migrating enhanced messaging entities from one tenant to another.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public class EnhancedMessagingEntityMigrationParameters : IExtensibleDataObject
    {
        /// <summary>
        /// This defines behaviors of migrating enhanced messaging credentials
        /// </summary>
        [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
        public class EntityMigrationOptions : IExtensibleDataObject
        {
            /// <summary>
            /// Gets or sets the data of members not known to this contract.
            /// </summary>
            public ExtensionDataObject ExtensionData
            {
                // Collects elements unknown to this contract on read and emits them again on
                // write, so newer server members survive a round trip.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the enhanced messaging settings of users are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsUserEnabled
            {
                // False when the element is absent from the message.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the enhanced messaging settings of workers are viable to be migrated or not.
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
            // Zero when omitted, since the member is not required.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the parameters to configure the scope of credentials migration.
        /// </summary>
        [DataMember]
        public EntityMigrationOptions EntityOptions
        {
            // Null when omitted. This is the EntityMigrationOptions nested in this class, not the
            // one in the other parameter classes.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether enhanced messaging settings of users and workers are viable to be migrated or not.
        /// </summary>
        [DataMember]
        public bool IsEnhancedMessagingEnabled
        {
            // Independent of the per-kind flags in EntityOptions. Nothing here ties the two
            // together, and both default to false.
            get;
            set;
        }

        /// <summary>
        /// Indicates whether pre-existing enhanced messaging credentials will be respected or get overridden during migration process.
        /// </summary>
        [DataMember]
        public bool OverrideExistingCredential
        {
            get;
            set;
        }
    }
}
