using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// A scorecard score.
	/// </summary>
	[Serializable]
    [KnownType(typeof(ScorecardWorkerScore))]
    [KnownType(typeof(ScorecardEquipmentScore))]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ScorecardScore : DataTransferObject
    {
        /// <summary>
        /// The gets/sets the criteriaScores field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.ScorecardCriteriaScore[] CriteriaScores{get;set;}
            
            
        /// <summary>
		/// The gets/sets the totalScore field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Double TotalScore { get; set; }
    }
}
