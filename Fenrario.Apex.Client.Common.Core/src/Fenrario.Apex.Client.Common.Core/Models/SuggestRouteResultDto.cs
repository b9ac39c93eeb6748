/*
 * Holds a route-suggestion result: an array of Suggestion objects, each pairing a Placement with
 * the RouteResult for its impact, plus the constraints encountered. Those constraints are kept
 * only as a string; ConstraintsEncountered is a typed view over that same field, writing with
 * ToString and reading with Enum.TryParse.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SuggestRouteResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SuggestRoute")]
    public class SuggestRouteResult : DataTransferObject
    {
        [OptionalField]
        private String RouteConstraintFlags_ConstraintsEncounteredField;

        [OptionalField]
        private SuggestRouteResult.Suggestion[] SuggestionsField;

        [DataMember]
        public String RouteConstraintFlags_ConstraintsEncountered
        {
            get
            {
                return RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set
            {
                RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }

        [DataMember]
        public SuggestRouteResult.Suggestion[] Suggestions
        {
            get
            {
                return SuggestionsField;
            }
            set
            {
                SuggestionsField = value;
            }
        }

        /// <summary>
        /// This property and RouteConstraintFlags_ConstraintsEncountered share one backing string
        /// and are both data members, so the value is serialized under two names.
        /// </summary>
        [DataMember]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags val;
                // If the string is null, empty or not a valid enum value, TryParse returns false
                // and val is left at its default zero value, with no error raised.
                Enum.TryParse(RouteConstraintFlags_ConstraintsEncountered, out val);
                return val;
            }
            // A value set here is stored as its ToString text, which TryParse reads back as the
            // same value on the next get.
            set { RouteConstraintFlags_ConstraintsEncountered = value.ToString(); }
        }

        [Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SuggestRouteResult.Suggestion", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.SuggestRoute")]
        public class Suggestion : DataTransferObject
        {
            [OptionalField]
            private RouteResult ImpactField;

            [OptionalField]
            private Placement PlacementField;

            [DataMember]
            public RouteResult Impact
            {
                get
                {
                    return ImpactField;
                }
                set
                {
                    ImpactField = value;
                }
            }

            [DataMember]
            public Placement Placement
            {
                get
                {
                    return PlacementField;
                }
                set
                {
                    PlacementField = value;
                }
            }

            public Suggestion() : base() { }
        }

        public SuggestRouteResult() : base() { }
    }
}
