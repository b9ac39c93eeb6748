/*
 * Exposes the incident string held by the data contract as a typed enum, converting it in both
 * directions.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class HarshDrivingResourceEvent
    {
        /// <summary>
        /// Typed incident.
        /// </summary>
        [DataMember]
        public HarshDrivingIncidentType Incident
        {
            get
            {
                // The result of TryParse is ignored, so a null or unrecognized string gives the
                // enum's default (zero) value and the getter never throws.
                Enum.TryParse(HarshDrivingIncidentType_Incident, out HarshDrivingIncidentType modelEnumValue);

                return modelEnumValue;
            }

            set { HarshDrivingIncidentType_Incident = value.ToString(); }
        }
    }
}
