namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>This entity <strong>does have</strong> Properties. - Use the PropertyOptions to specify which properties to load.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "ComplianceDataRefreshPropertyOptions")]
    public class ComplianceDataRefreshPropertyOptions : DomainEntityPropertyOptions
    {
        /// <summary>
        /// <para>Setting for the backup file path.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool BackupFilePath { get; set; }

        /// <summary>
        /// <para>Setting to determine if the refresh operation is enabled.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool Enabled { get; set; }

        /// <summary>
        /// <para>The entity key of the QUAVITEC RestServices Service.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool QuavitecRestServicesFacilityEntityKey { get; set; }

        /// <summary>
        /// <para>The entity key of the QUAVITEC Uva Services Service.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool QuavitecUvaServicesFacilityEntityKey { get; set; }

        /// <summary>
        /// <para>The entity key of the QUAVITEC WebPortal Service.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool QuavitecWebPortalFacilityEntityKey { get; set; }

        /// <summary>
        /// <para>The entity key of the QuavitecWebServices Service.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool QuavitecWebServicesFacilityEntityKey { get; set; }
    }
}
