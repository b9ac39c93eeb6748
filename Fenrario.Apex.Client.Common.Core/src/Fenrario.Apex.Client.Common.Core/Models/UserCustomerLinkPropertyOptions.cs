namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>This entity <strong>does have</strong> Properties. - Use the PropertyOptions to specify which properties to load.</para>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts", Name = "UserCustomerLinkPropertyOptions")]
    public class UserCustomerLinkPropertyOptions : DomainEntityPropertyOptions
    {
        /// <summary>
        /// <para>Customer associated with this user.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para><para>Entity keys imported in this field indicate this property is an entity reference and is edited using a collection editor from the properties editor. You can navigate directly to the collection editor by clicking on the property name in the properties editor, or by expanding the collection editor.</para>
        /// </summary>
        [DataMember()]
        public bool Customer { get; set; }

        /// <summary>
        /// Gets or sets the customer property options.
        /// </summary>
        /// <value>
        /// The customer property options.
        /// </value>
        [DataMember()]
        public CustomerPropertyOptions CustomerPropertyOptions { get; set; }

        /// <summary>
        /// <para>Email address to send notifications to.</para><para>- Optional in PersistOptions.</para><para>- Optional in PropertyOptions.</para>
        /// </summary>
        [DataMember()]
        public bool EmailAddress { get; set; }

    }
}
