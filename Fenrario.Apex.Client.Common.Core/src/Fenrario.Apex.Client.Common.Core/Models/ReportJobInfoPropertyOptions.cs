/*
 * Holds Boolean flags for a report job's start and finish times, state, failure reason and result,
 * and exchanges them as a data contract. FailureReason and State are aliases over
 * JobFailureReason_FailureReason and JobState_State, so each pair shares one stored flag.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name="ReportJobInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class ReportJobInfoPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [DataMember()]
        public Boolean FinishTime
        {
            get { return _FinishTime; }
            set { _FinishTime = value; }
        }
        [OptionalField]
        private Boolean _FinishTime;
        [DataMember()]
        public Boolean JobFailureReason_FailureReason
        {
            get { return _JobFailureReason_FailureReason; }
            set { _JobFailureReason_FailureReason = value; }
        }
        [OptionalField]
        private Boolean _JobFailureReason_FailureReason;
        [DataMember()]
        public Boolean JobState_State
        {
            get { return _JobState_State; }
            set { _JobState_State = value; }
        }
        [OptionalField]
        private Boolean _JobState_State;
        [DataMember()]
        public Boolean Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        [OptionalField]
        private Boolean _Result;
        [DataMember()]
        public Boolean StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        [OptionalField]
        private Boolean _StartTime;
        /// <summary>
        /// FailureReason has no field of its own. With both names in an incoming message,
        /// FailureReason sorts first and is read first, so the JobFailureReason_FailureReason value
        /// is the one kept.
        /// </summary>
        [DataMember()]
        public Boolean FailureReason
        {
            get { return JobFailureReason_FailureReason; }
            set { JobFailureReason_FailureReason = value; }
        }
        /// <summary>
        /// State is an alias of JobState_State. This alias sorts after its backing member, so when
        /// both are read, State's value is the one kept.
        /// </summary>
        [DataMember()]
        public Boolean State
        {
            get { return JobState_State; }
            set { JobState_State = value; }
        }
    }
}
