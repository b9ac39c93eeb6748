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
    /// GENERATED CODE. Definition of stop manipulation action, carrying the placement of the stop.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"StopManipulationAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class StopManipulationAction: StopBasedActionDto
    {

        [OptionalField]
        private Placement PlacementField;
        /// <summary>
        /// Gets or sets placement field.
        /// </summary>
        [DataMember]
        public Placement Placement
        {
            get => this.PlacementField;

            set => this.PlacementField = value;
        }
    }
}
