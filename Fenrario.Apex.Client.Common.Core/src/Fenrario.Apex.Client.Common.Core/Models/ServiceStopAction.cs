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
    /// GENERATED CODE. Definition of service stop action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"ServiceStopAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class ServiceStopAction: StopBasedActionDto
    {

        [OptionalField]
        private QualityPairedDateTime ServiceStartTimeField;
        /// <summary>
        /// Gets or sets service start time field.
        /// </summary>
        [DataMember]
        public QualityPairedDateTime ServiceStartTime
        {
            get => this.ServiceStartTimeField;

            set => this.ServiceStartTimeField = value;
        }
    }
}
