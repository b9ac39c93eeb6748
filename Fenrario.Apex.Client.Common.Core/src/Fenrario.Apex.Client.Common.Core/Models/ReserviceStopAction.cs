namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// GENERATED CODE. Definition of reservice stop action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"ReserviceStopAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class ReserviceStopAction: StopBasedActionDto
    {

        [OptionalField]
        private System.Nullable<long> ReserviceAsDeviceStopIdField;

        [OptionalField]
        private System.Nullable<int> StopIndexField;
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
        /// Gets or sets stop index field.
        /// </summary>
        [DataMember]
        public System.Nullable<int> StopIndex
        {
            get => this.StopIndexField;

            set => this.StopIndexField = value;
        }
    }
}
