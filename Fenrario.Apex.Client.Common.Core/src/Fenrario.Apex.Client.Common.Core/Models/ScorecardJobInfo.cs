using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// An asynchronous job supporting the generation of a scorecard.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ScorecardJobInfo : JobInfo
    {
        /// <summary>
		/// The gets/sets the result field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.Scorecard Result { get; set; }
    }
}
