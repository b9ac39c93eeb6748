namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;
    using Fenrario.Base.Measurement;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// GENERATED CODE. Definition of depart stop action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"DepartStopAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class DepartStopAction: StopBasedActionDto
    {

        [OptionalField]
        private string ConsigneeField;

        [OptionalField]
        private QualityPairedDateTime DepartureTimeField;

        [OptionalField]
        private QualityPairedDistance DistanceToField;

        [OptionalField]
        private System.Nullable<long> GroupStopDeviceIdField;

        [OptionalField]
        private bool IsSuspendedField;

        [OptionalField]
        private string MilesAheadUnserviceableReasonTextField;

        [OptionalField]
        private string MilesAheadUnserviceableReasonValueField;

        [OptionalField]
        private System.Nullable<long> ReserviceAsDeviceStopIdField;

        [OptionalField]
        private Placement ReservicePlacementField;

        [OptionalField]
        private System.Nullable<long> UnserviceableReasonCodeEntityKeyField;

        [OptionalField]
        private bool WasUnserviceableField;
        /// <summary>
        /// Gets or sets consignee field.
        /// </summary>
        [DataMember]
        public string Consignee
        {
            get => this.ConsigneeField;

            set => this.ConsigneeField = value;
        }
        /// <summary>
        /// Gets or sets departure time field.
        /// </summary>
        [DataMember]
        public QualityPairedDateTime DepartureTime
        {
            get => this.DepartureTimeField;

            set => this.DepartureTimeField = value;
        }
        /// <summary>
        /// Gets or sets distance to field.
        /// </summary>
        [DataMember]
        public QualityPairedDistance DistanceTo
        {
            get => this.DistanceToField;

            set => this.DistanceToField = value;
        }
        /// <summary>
        /// Gets or sets group stop device id field.
        /// </summary>
        [DataMember]
        public System.Nullable<long> GroupStopDeviceId
        {
            get => this.GroupStopDeviceIdField;

            set => this.GroupStopDeviceIdField = value;
        }
        /// <summary>
        /// Gets or sets is suspended field.
        /// </summary>
        [DataMember]
        public bool IsSuspended
        {
            get => this.IsSuspendedField;

            set => this.IsSuspendedField = value;
        }
        /// <summary>
        /// Gets or sets miles ahead unserviceable reason text field.
        /// </summary>
        [DataMember]
        public string MilesAheadUnserviceableReasonText
        {
            get => this.MilesAheadUnserviceableReasonTextField;

            set => this.MilesAheadUnserviceableReasonTextField = value;
        }
        /// <summary>
        /// Gets or sets miles ahead unserviceable reason value field.
        /// </summary>
        [DataMember]
        public string MilesAheadUnserviceableReasonValue
        {
            get => this.MilesAheadUnserviceableReasonValueField;

            set => this.MilesAheadUnserviceableReasonValueField = value;
        }
        /// <summary>
        /// Gets or sets reservice as device stop id field.
        /// </summary>
        [DataMember]
        public System.Nullable<long> ReserviceAsDeviceStopId
        {
            get => this.ReserviceAsDeviceStopIdField;

            set => this.ReserviceAsDeviceStopIdField = value;
        }
        /// <summary>
        /// Gets or sets reservice placement field.
        /// </summary>
        [DataMember]
        public Placement ReservicePlacement
        {
            get => this.ReservicePlacementField;

            set => this.ReservicePlacementField = value;
        }
        /// <summary>
        /// Gets or sets unserviceable reason code entity key field.
        /// </summary>
        [DataMember]
        public System.Nullable<long> UnserviceableReasonCodeEntityKey
        {
            get => this.UnserviceableReasonCodeEntityKeyField;

            set => this.UnserviceableReasonCodeEntityKeyField = value;
        }
        /// <summary>
        /// Gets or sets was unserviceable field.
        /// </summary>
        [DataMember]
        public bool WasUnserviceable
        {
            get => this.WasUnserviceableField;

            set => this.WasUnserviceableField = value;
        }
    }
}
