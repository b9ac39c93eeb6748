using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "CargoUnitTypeDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class CargoUnitTypeDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the CargoUnitType property.
        /// </summary>
        /// <value><c>true</c> if CargoUnitType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool CargoUnitType {
            // A plain flag with no alias: true asks for the CargoUnitType property, false leaves
            // it out, and false is the default.
            get;
            set;
        }
    }
}
