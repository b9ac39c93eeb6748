using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to wrap extra data related to an Initialize Data
	/// Analytics operation.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class InitializeDataWarehouseJobInfo : JobInfo
    {
        /// <summary>
		/// The gets/sets the customerEntityKey field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Int64 CustomerEntityKey { get; set; }
            
            
        /// <summary>
		/// The gets/sets the percentComplete field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Decimal PercentComplete { get; set; }
            
            
        /// <summary>
		/// The gets/sets the result field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.InitializeDataWarehouseResult Result { get; set; }
    }
}
