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
    /// GENERATED CODE. This class defines the action for Geocode stop action, carrying the coordinate of the stop.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"GeocodeStopAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class GeocodeStopAction: StopBasedActionDto
    {

        [OptionalField]
        private Coordinate CoordinateField;
        /// <summary>
        /// Gets or sets coordinate field.
        /// </summary>
        [DataMember]
        public Coordinate Coordinate
        {
            get => this.CoordinateField;

            set => this.CoordinateField = value;
        }
    }
}
