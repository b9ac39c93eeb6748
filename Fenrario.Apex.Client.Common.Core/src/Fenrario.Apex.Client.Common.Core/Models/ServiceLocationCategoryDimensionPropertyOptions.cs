using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServiceLocationCategoryDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class ServiceLocationCategoryDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the Description property.
        /// </summary>
        /// <value><c>true</c> if Description given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Description {
            // Defaults to false, so a new options object asks for neither property until a flag is
            // set.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the Identifier property.
        /// </summary>
        /// <value><c>true</c> if Identifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Identifier {
            // Independent of Description; each flag is sent as its own data member.
            get;
            set;
        }
    }
}
