namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>This entity <strong>does have</strong> Properties. - Use the PropertyOptions to specify which properties to load.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "RouteConcurrencyInfoPropertyOptions")]
    public class RouteConcurrencyInfoPropertyOptions : DomainEntityPropertyOptions
    {
        /// <summary>
        /// <para>Representing the number of routes that were active at max.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool MaxConcurrentRoutes { get; set; }

        /// <summary>
        /// <para>Date and time of when the maximum route concurrency occured.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool OccurranceTime { get; set; }
    }
}
