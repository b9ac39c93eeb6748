namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>This entity <strong>does have</strong> Properties. - Use the PropertyOptions to specify which properties to load.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "GP2SettingsPropertyOptions")]
    public class GP2SettingsPropertyOptions : DomainEntityPropertyOptions
    {
        /// <summary>
        /// <para>The client ID that is required for first time authentication to Granular's Delivery Experience Application.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool ClientBearerId { get; set; }

        /// <summary>
        /// <para>The secret that is used to establish a secure connect with Granular.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool Secret { get; set; }

        /// <summary>
        /// <para>Date and time at which Apex's security secret was last updated </para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool SecretUpdatedUtc { get; set; }
    }
}
