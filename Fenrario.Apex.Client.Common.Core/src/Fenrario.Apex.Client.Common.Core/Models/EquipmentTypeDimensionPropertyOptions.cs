using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "EquipmentTypeDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class EquipmentTypeDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the CreatedInRegionIdentifier property.
        /// </summary>
        /// <value><c>true</c> if CreatedInRegionIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool CreatedInRegionIdentifier {
            // Every flag here has no initializer, so it starts false and a new instance includes
            // none of these properties until each one is set.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the Description property.
        /// </summary>
        /// <value><c>true</c> if Description given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Description {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentClass property.
        /// </summary>
        /// <value><c>true</c> if EquipmentClass given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentClass {
            // Setting this flag does not create EquipmentClassOptions; the two are assigned
            // independently.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the options for the properties of the EquipmentClass.
        /// </summary>
        /// <value>The equipment class property options.</value>
        [DataMember]
        public EquipmentClassDimensionPropertyOptions EquipmentClassOptions {
            // Has no initializer, so it stays null until assigned, even when EquipmentClass is
            // true.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentTypeIdentifier property.
        /// </summary>
        /// <value><c>true</c> if EquipmentTypeIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentTypeIdentifier {
            get;
            set;
        }
    }
}
