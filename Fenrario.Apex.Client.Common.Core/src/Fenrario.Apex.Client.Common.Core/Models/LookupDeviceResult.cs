namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains the results of a server lookup operation to validate a device.
    /// </summary>
    [Serializable]
    [KnownType(typeof (LookupTelematicsDeviceResult))]
    [KnownType(typeof (LookupMobileDeviceResult))]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "LookupDeviceResult")]
    public class LookupDeviceResult : IExtensibleDataObject
    {
        /// <summary>
        /// The KnownType attributes let the data contract serializer accept a
        /// LookupTelematicsDeviceResult or LookupMobileDeviceResult where this base type is
        /// declared. A new subclass must be listed there too, or sending it as this type fails.
        /// This field is skipped by [Serializable] runtime serialization.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            // Subclasses inherit this extension data handling rather than declaring their own, so
            // unknown members of derived contracts also land here.
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets or sets the business unit entity key.
        /// </summary>
        /// <value>
        /// Business Unit Entity Key.
        /// </value>
        [DataMember()]
        public long BusinessUnitEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the customer entity key.
        /// </summary>
        /// <value>
        /// Customer entity key.
        /// </value>
        [DataMember()]
        public long CustomerEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// Customer Identifier.
        /// </value>
        [DataMember()]
        public string CustomerIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether mobile device is active.
        /// </summary>
        /// <value>
        /// True if active/false otherwise.
        /// </value>
        [DataMember()]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether customer is enabled.
        /// </summary>
        /// <value>
        /// True if customer is enabled/false otherwise.
        /// </value>
        [DataMember()]
        public bool IsCustomerEnabled { get; set; }

        /// <summary>
        /// Gets or sets the region entity key.
        /// </summary>
        /// <value>
        /// Region entity key.
        /// </value>
        [DataMember()]
        public long RegionEntityKey { get; set; }
    }
}
