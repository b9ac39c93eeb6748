using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// This object holds parameters to configure the process of credentials migration from one tenant to another.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public class BelbemexOneV3CredentialMigrationParameters : IExtensibleDataObject
    {
        /// <summary>
        /// This defines behaviors of migrating single sign-on credentials
        /// </summary>
        [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
        public class EntityMigrationOptions : IExtensibleDataObject
        {
            /// <summary>
            /// Gets or sets the data of members not known to this contract.
            /// </summary>
            public ExtensionDataObject ExtensionData
            {
                // Not a data member. On read, the serializer stores elements this contract has no
                // property for here, and writes them back on write, so a round trip keeps members
                // added on the server side.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the single sign-on settings of users are viable to be migrated or not.
            /// </summary>
            [DataMember]
            public bool IsUserEnabled
            {
                // No Name is set on the DataMember, so the wire element is the property name, and
                // renaming the property breaks matching with the server contract. An absent
                // element leaves it false.
                get;
                set;
            }

            /// <summary>
            /// Indicates whether the single sign-on settings of workers are viable to be migrated or not.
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
            // Not required, so this is zero when the message omits it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the parameters to configure the scope of credentials migration.
        /// </summary>
        [DataMember]
        public EntityMigrationOptions EntityOptions
        {
            // Null when the element is absent, and reading IsUserEnabled or IsWorkerEnabled
            // through it would then throw.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the single sign-on settings are viable to be migrated or not.
        /// </summary>
        [DataMember]
        public bool IsUserSso
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether pre-existing user credentials will be respected or get overridden during migration process.
        /// </summary>
        [DataMember]
        public bool OverrideExistingCredential
        {
            // Reads as false when omitted, like every other flag here.
            get;
            set;
        }
    }
}
