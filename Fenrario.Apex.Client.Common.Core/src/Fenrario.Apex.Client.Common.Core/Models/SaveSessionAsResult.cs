using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// Provides the ability for a class to hold the results from a Save Session As
	/// operation.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveSessionAsResult : DataTransferObject
    {
        /// <summary>
		/// The gets/sets the SaveSessionAsError_Error field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public string SaveSessionAsError_Error { get; set; }


        /// <summary>
        /// The gets/sets the sessionEntityKey field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Nullable<System.Int64> SessionEntityKey { get; set; }


        /// <summary>
        /// The gets/sets the Error field.
        /// </summary>
        [DataMember]
        public SaveSessionAsError Error
        {
            get
            {
                SaveSessionAsError result;
                // The parse result is ignored, so a null, empty or unrecognized string quietly
                // gives SaveSessionAsError's zero value. Matching is case-sensitive.
                System.Enum.TryParse(SaveSessionAsError_Error, out result);
                return result;
            }
            set
            {
                // The getter parses this name back. This property and the string member are both
                // data members over one string, so on deserialization the one read later wins.
                SaveSessionAsError_Error = value.ToString();
            }
        }
    }
}
