using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "TemperatureExceptionRuleDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class TemperatureExceptionRuleDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RuleDescription property.
        /// </summary>
        /// <value><c>true</c> if RuleDescription given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RuleDescription {
            // Defaults to false, so a new options object does not request RuleDescription until a
            // caller sets it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RuleIdentifier property.
        /// </summary>
        /// <value><c>true</c> if RuleIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RuleIdentifier {
            // Also false by default; each flag is a separate DataMember and is set independently.
            get;
            set;
        }
    }
}
