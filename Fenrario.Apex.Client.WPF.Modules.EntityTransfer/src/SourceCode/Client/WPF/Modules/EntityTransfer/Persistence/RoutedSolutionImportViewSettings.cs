/*
 * Keeps the routed solution import choices for serialization. SetDefaults sets all six
 * DataMembers: the routing session is not specified, its description is empty, there is no maximum
 * or preferred runtime, the coordinate format is CoordinateFormat.Default, and routes are not
 * imported in the plan phase.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;


namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class RoutedSolutionImportViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
            UseSpecifiedRoutingSession = false;
            MaximumRuntime = null;
            PreferredRuntime = null;
            RoutingSessionDescription = string.Empty;
            CoordinateFormat = CoordinateFormat.Default;
            ImportRoutesInPlanPhase = false;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        [DataMember]
        public bool UseSpecifiedRoutingSession { get; set; }

        [DataMember]
        public string RoutingSessionDescription { get; set; }

        /// <summary>
        /// Null here, as SetDefaults sets it, means no runtime limit value is stored.
        /// </summary>
        [DataMember]
        public TimeSpan? MaximumRuntime { get; set; }

        [DataMember]
        public TimeSpan? PreferredRuntime { get; set; }

        [DataMember]
        public CoordinateFormat CoordinateFormat { get; set; }

        [DataMember]
        public bool ImportRoutesInPlanPhase { get; set; }
    }
}
