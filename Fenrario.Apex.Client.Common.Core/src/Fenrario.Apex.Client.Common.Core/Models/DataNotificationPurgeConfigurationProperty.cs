namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>Select the properties you want to retrieve about the entity:</para><para>- Setting 
    /// a property to "<strong>true</strong>" (or "<strong>1</strong>") will retrieve information 
    /// about the property from the server.</para><para>- Setting a property to "<strong>false</strong>" 
    /// (or "<strong>0</strong>") will not retrieve information about the property from the 
    /// server.</para><para>Omitting a property does <strong>NOT</strong> mean it will not be 
    /// retrieved. If a property is omitted, the server uses a default rule, which you can find in 
    /// this property s documentation.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "DataNotificationPurgeConfigurationProperty")]
    public class DataNotificationPurgeConfigurationProperty : PropertyOptions
    {
        /// <summary>
        /// <para>Number of months of notifications to keep.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool NotificationOperationalMonths { get; set; }

        /// <summary>
        /// <para>Is there a limit of the number of operational months for notifications</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool NotificationPurgeEnabled { get; set; }
    }
}
