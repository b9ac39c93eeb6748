using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents the travel speed for a segment of a route that will traveled at a specific time period.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkArcWeeklyTravelSpeed", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkArcWeeklyTravelSpeed : ImmutableObject
    {
        [OptionalField]
        private bool IsProvidedField;

        [OptionalField]
        private Speed SpeedField;

        [OptionalField]
        private DailyTimePeriod TimePeriodField;

        /// <summary>Gets or sets a value indicating whether the speed is provided.</summary>
        [DataMember]
        public bool IsProvided {
            get { return IsProvidedField; }
            set { IsProvidedField = value; }
        }

        /// <summary>Gets or sets the speed.</summary>
        [DataMember]
        public Speed Speed {
            get { return SpeedField; }
            set { SpeedField = value; }
        }

        /// <summary>Gets or sets the time period.</summary>
        [DataMember]
        public DailyTimePeriod TimePeriod {
            get { return TimePeriodField; }
            set { TimePeriodField = value; }
        }
    }
}
