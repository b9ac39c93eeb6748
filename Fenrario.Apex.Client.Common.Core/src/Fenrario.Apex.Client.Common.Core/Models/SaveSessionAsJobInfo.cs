using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to wrap extra data related to a Save
	/// Session As operation.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveSessionAsJobInfo : JobInfo
    {
        /// <summary>
		/// The gets/sets the percentComplete field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Double PercentComplete { get; set; }


        /// <summary>
		/// The gets/sets the result field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.SaveSessionAsResult Result { get; set; }
    }
}
