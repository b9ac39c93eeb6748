using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to hold the results from a Initialize Data Analytics
	/// operation.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class InitializeDataWarehouseResult : DataTransferObject
    {
        /// <summary>
		/// The gets/sets the customerEntityKey field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Int64 CustomerEntityKey { get; set; }
            
            
        /// <summary>
		/// The gets/sets the dataWarehouseUpdated field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Boolean DataWarehouseUpdated { get; set; }
    }
}
