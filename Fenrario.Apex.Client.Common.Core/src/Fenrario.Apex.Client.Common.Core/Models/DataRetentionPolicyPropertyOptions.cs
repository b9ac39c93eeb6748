namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Select the properties you want to retrieve about the entity:
    /// <para>- Setting a property to "<strong>true</strong>" (or "<strong>1</strong>") will retrieve information about the property from the server.</para>
    /// <para>- Setting a property to "<strong>false</strong>" (or "<strong>0</strong>") will not retrieve information about the property from the server.</para>
    /// <para>Omitting a property does <strong>NOT</strong> mean it will not be retrieved. If a property is omitted, the server uses a default rule, which you can find in this property's documentation.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "DataRetentionPolicyPropertyOptions")]
    public class DataRetentionPolicyPropertyOptions : PropertyOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether the data warehouse purge setting is retrieved.
        /// </summary>
        [DataMember()]
        public bool DataWarehouseEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the data warehouse purge months are retrieved.
        /// </summary>
        [DataMember()]
        public bool DataWarehouseMonths { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the operational purge setting is retrieved.
        /// </summary>
        [DataMember()]
        public bool OperationalEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the operational purge months are retrieved.
        /// </summary>
        [DataMember()]
        public bool OperationalMonths { get; set; }
    }
}
