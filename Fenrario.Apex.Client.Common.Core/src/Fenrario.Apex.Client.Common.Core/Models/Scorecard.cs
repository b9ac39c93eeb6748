using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// A scorecard.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Scorecard : DataTransferObject
    {
        /// <summary>
        /// The gets/sets the endDate field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.DateTime EndDate{get;set;}
            
            
        /// <summary>
        /// The gets/sets the equipmentScores field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.ScorecardEquipmentScore[] EquipmentScores{get;set;}
            
            
        /// <summary>
		/// The gets/sets the ScorecardTemplateEntityKey field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Int64 ScorecardTemplateEntityKey { get; set; }
            
            
        /// <summary>
		/// The gets/sets the ScorecardType_Type field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.String ScorecardType_Type { get; set; }
            
            
        /// <summary>
        /// The gets/sets the startDate field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.DateTime StartDate{get;set;}
            
            
        /// <summary>
        /// The gets/sets the workerScores field.
        /// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.ScorecardWorkerScore[] WorkerScores{get;set;}


        /// <summary>
        /// Represents an instance of a Scorecard.ScorecardType.
        /// </summary>
        [DataContract(Name = "Scorecard.ScorecardType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum ScorecardType
        {
            /// <summary>
            /// Worker is value 0, so Type reads Worker whenever ScorecardType_Type is null, empty
            /// or not a recognized name. EnumMember without a Value puts the member name on the
            /// wire, and the string member stores names too, so renaming a member changes both.
            /// </summary>
            [EnumMember]
            Worker = 0,
            [EnumMember]
            Equipment = 1
        }


        /// <summary>
        /// The gets/sets the Type field.
        /// </summary>
        [DataMember]
        public ScorecardType Type
        {
            get
            {
                ScorecardType result;
                // The parse result is ignored and matching is case-sensitive, so "equipment" fails
                // and reads as Worker. Numeric text such as "1" reads as Equipment.
                System.Enum.TryParse(ScorecardType_Type, out result);
                return result;
            }
            set
            {
                // Type and ScorecardType_Type are both data members over one string, so on
                // deserialization the member read later overwrites the other.
                ScorecardType_Type = value.ToString();
            }
        }
    }
}
