using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
	/// All informaation about a piece of scorecard criteria.
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ScorecardCriteriaScore : DataTransferObject
    {
        /// <summary>
		/// The gets/sets the basis field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Double Basis { get; set; }
            
            
        /// <summary>
		/// The gets/sets the ResourceExceptionRuleEntityKey field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public Nullable<System.Int64> ResourceExceptionRuleEntityKey { get; set; }
            
            
        /// <summary>
		/// The gets/sets the score field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.Double Score { get; set; }
            
            
        /// <summary>
		/// The gets/sets the ScorecardTemplateCriteria_CriteriaType_Type field.
		/// </summary>
        [field: OptionalField(VersionAdded = 1)]
        [DataMember]
        public System.String ScorecardTemplateCriteria_CriteriaType_Type { get; set; }


        /// <summary>
        /// The gets/sets the Type field.
        /// </summary>
        [DataMember]
        public ScorecardTemplateCriteria.CriteriaType Type
        {
            get
            {
                ScorecardTemplateCriteria.CriteriaType result;
                // A null, empty or unrecognized string leaves result at CriteriaType's zero value,
                // and the failure is not reported. Matching is case-sensitive, and numeric text
                // also parses.
                System.Enum.TryParse(ScorecardTemplateCriteria_CriteriaType_Type, out result);
                return result;
            }
            set
            {
                // This writes the enum name, which the getter parses back. Type and the string
                // member are both data members sharing this string, so whichever is deserialized
                // later wins.
                ScorecardTemplateCriteria_CriteriaType_Type = value.ToString();
            }
        }
    }
}
