using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to wrap extra data related to the
	/// tracking of Customer Regions updates for a given customer.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UpdateCustomerRegionsJobInfo : JobInfo
    {
        /// <summary>
		/// The gets/sets the customerEntityKey field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Int64 CustomerEntityKey { get; set; }
            
            
        /// <summary>
		/// The gets/sets the overallDescription field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public string OverallDescription { get; set; }
            
            
        /// <summary>
		/// The gets/sets the overallPercentComplete field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Decimal OverallPercentComplete { get; set; }
            
            
        /// <summary>
		/// The gets/sets the processingRegionIdentifier field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public string ProcessingRegionIdentifier { get; set; }
            
            
        /// <summary>
		/// The gets/sets the processingTypeName field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public string ProcessingTypeName { get; set; }
            
            
        /// <summary>
		/// The gets/sets the regionPercentComplete field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Decimal RegionPercentComplete { get; set; }
            
            
        /// <summary>
		/// The gets/sets the subTaskDescription field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public string SubTaskDescription { get; set; }
            
            
        /// <summary>
		/// The gets/sets the subTaskPercentComplete field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Decimal SubTaskPercentComplete { get; set; }
    }
}
