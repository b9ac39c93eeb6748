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
    /// GENERATED CODE. Definition of arrive stop action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"ArriveStopAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class ArriveStopAction: StopBasedActionDto
    {

        [OptionalField]
        private QualityPairedDateTime ArrivalTimeField;
        /// <summary>
        /// Gets or sets arrival time field.
        /// </summary>
        [DataMember]
        public QualityPairedDateTime ArrivalTime
        {
            get => this.ArrivalTimeField;

            set => this.ArrivalTimeField = value;
        }
    }
}
