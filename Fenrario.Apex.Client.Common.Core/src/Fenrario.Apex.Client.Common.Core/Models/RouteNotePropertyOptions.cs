namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region

    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Base.SystemExtensions;

    #endregion

    /// <summary>Defines various properties on <see cref="RouteNote" />.</summary>
    [DataContract( Namespace = ContractNamespace.Uri )]
    public class RouteNotePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>Comment</summary>
        [DataMember]
        public bool Comment { get; set; }

        /// <summary>Depot description</summary>
        [DataMember]
        public bool DepotDescription { get; set; }

        /// <summary>Depot identifier</summary>
        [DataMember]
        public bool DepotIdentifier { get; set; }

        /// <summary>Document number</summary>
        [DataMember]
        public bool DocumentNumber { get; set; }

        /// <summary>Document or note type.</summary>
        [DataMember]
        public bool DocumentType { get; set; }

        /// <summary>Driver</summary>
        [DataMember]
        public bool FromDriver { get; set; }

        /// <summary>Image of the object captured in the field by the driver.</summary>
        [DataMember]
        public bool Image { get; set; }

        /// <summary>Image of the object captured in the field by the driver.</summary>
        [DataMember]
        public bool ImageThumbnail { get; set; }

        /// <summary>Is the message acknowledged by driver.</summary>
        [DataMember]
        public bool IsAcknowledged { get; set; }

        /// <summary>Vendor line item identifier</summary>
        [DataMember]
        public bool LineItemIdentifier { get; set; }

        /// <summary>Message</summary>
        [DataMember]
        public bool Message { get; set; }

        /// <summary>Vendor order number</summary>
        [DataMember]
        public bool OrderNumber { get; set; }

        /// <summary>The unique identifier for the parent route entity.</summary>
        /// <value>The route entity key.</value>
        [DataMember]
        public bool RouteEntityKey { get; set; }

        /// <summary>Sender</summary>
        [DataMember]
        public bool Sender { get; set; }

        /// <summary>Service location description</summary>
        [DataMember]
        public bool ServiceLocationDescription { get; set; }

        /// <summary>Service location identifier</summary>
        [DataMember]
        public bool ServiceLocationIdentifier { get; set; }

        /// <summary>The unique identifier for the parent stop entity.</summary>
        /// <value>The stop entity key.</value>
        [DataMember]
        public bool StopEntityKey { get; set; }

        /// <summary>The stop sequence number.</summary>
        [DataMember]
        public bool StopSequenceNumber { get; set; }

        /// <summary>Whether or not this is a retroactive message</summary>
        [DataMember]
        public bool Timestamp { get; set; }
    }
}
