using System;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TravelCost", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class TravelCost : ImmutableObject
    {
        [OptionalField]
        private Distance DistanceField;

        [OptionalField]
        private TimeSpan DurationField;

        /// <summary>Gets or sets the distance.</summary>
        [DataMember]
        public Distance Distance {
            get { return DistanceField; }
            set { DistanceField = value; }
        }

        /// <summary>Gets or sets the duration.</summary>
        [DataMember]
        public TimeSpan Duration {
            get { return DurationField; }
            set { DurationField = value; }
        }

        /// <summary>Gets the duration string in (###,##0:mm:ss) format.</summary>
        public string DurationString {
            get { return Duration.ToTotalHourString(true, true, true); }
        }
    }
}
