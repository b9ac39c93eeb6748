/*
 * Persists the user's choices for adjusting stop service time as data-contract members of a
 * SerializableObject. Fixed and variable time have parallel property groups, each with an on/off
 * flag, a constant-or-percentage choice, a value for each mode, and a flag to decrease by the
 * percentage.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    [DataContract]
    public class AdjustServiceTimeViewSettings : SerializableObject
    {
        [DataMember]
        public bool AdjustFixedTime { get; set; }
        [DataMember]
        public bool AdjustFixedTimeByPercentage { get; set; }
        [DataMember]
        public TimeSpan FixedTimeAdjustmentConstantValue { get; set; }
        [DataMember]
        public double FixedTimeAdjustmentPercentageValue { get; set; }
        [DataMember]
        public bool DecreaseFixedTimePercentage { get; set; }
        [DataMember]
        public bool AdjustVariableTime { get; set; }
        [DataMember]
        public bool AdjustVariableTimeByPercentage { get; set; }
        [DataMember]
        public TimeSpan VariableTimeAdjustmentConstantValue { get; set; }
        [DataMember]
        public double VariableTimeAdjustmentPercentageValue { get; set; }
        [DataMember]
        public bool DecreaseVariableTimePercentage { get; set; }

        /// <summary>
        /// Sets nothing, so every flag starts false, both TimeSpans start at zero and both
        /// percentages at 0.
        /// </summary>
        public override void SetDefaults()
        {

        }

        /// <summary>
        /// Schema version 1; this class overrides no Reconcile to upgrade older data.
        /// </summary>
        protected override int CurrentSchemaVersion
        { 
            get { return 1; }
        }
    }
}
