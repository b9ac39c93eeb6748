namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;
    using Fenrario.Base.Measurement;
    using Fenrario.Base.Persistence;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.SystemExtensions;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// GENERATED CODE. Definition of a detail item.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"DetailItem", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [KnownType(typeof(DeliveryDetailsUpdateAction.OrderDetailItem))]
    [KnownType(typeof(DeliveryDetailsUpdateAction.LineItemDetailItem))]
    public class DetailItem: DataTransferObject
    {

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsCancelledField;

        [OptionalField]
        private System.Nullable<long> OrderCancelReasonCodeEntityKeyField;
        /// <summary>
        /// Gets or sets entity key field.
        /// </summary>
        [DataMember]
        public long EntityKey
        {
            get => this.EntityKeyField;

            set => this.EntityKeyField = value;
        }
        /// <summary>
        /// Gets or sets identifier field.
        /// </summary>
        [DataMember]
        public string Identifier
        {
            get => this.IdentifierField;

            set => this.IdentifierField = value;
        }
        /// <summary>
        /// Gets or sets is cancelled field.
        /// </summary>
        [DataMember]
        public bool IsCancelled
        {
            get => this.IsCancelledField;

            set => this.IsCancelledField = value;
        }
        /// <summary>
        /// Gets or sets order cancel reason code entity key field.
        /// </summary>
        [DataMember]
        public System.Nullable<long> OrderCancelReasonCodeEntityKey
        {
            get => this.OrderCancelReasonCodeEntityKeyField;

            set => this.OrderCancelReasonCodeEntityKeyField = value;
        }
    }
}
