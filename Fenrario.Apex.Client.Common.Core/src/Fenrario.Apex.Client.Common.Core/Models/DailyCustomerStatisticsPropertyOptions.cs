namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>This entity <strong>does have</strong> Properties. - Use the PropertyOptions to specify which properties to load.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "DailyCustomerStatisticsPropertyOptions")]
    public class DailyCustomerStatisticsPropertyOptions : DomainEntityPropertyOptions
    {
        /// <summary>
        /// <para>Entity key of the customer the statistic belongs to.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool CustomerEntityKey { get; set; }

        /// <summary>
        /// <para>Date and time at which the statistic was generated</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool Date { get; set; }

        /// <summary>
        /// <para>Route concurrency statistic information for the recorded date.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para><para>Entity keys imported in this field indicate this property is an entity reference and is edited using a collection editor from the properties editor. You can navigate directly to the collection editor by clicking on the property name in the properties editor, or by expanding the collection editor.</para>
        /// </summary>
        [DataMember()]
        public bool MaxRouteConcurrencyInfo { get; set; }
    }
}
