namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
    /// This class contains a summary of the vehicle license compliance violation information.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login.DataContracts", Name = "LicenseComplianceViolationInfo")]
    public class LicenseComplianceViolationInfo : IExtensibleDataObject
    {
        /// <summary>
        /// Excluded from [Serializable] runtime serialization. The data contract serializer fills
        /// ExtensionData through IExtensibleDataObject instead.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets or sets the number of allowed vehicle license violations before going to non-compliance.
        /// </summary>
        /// <value>
        /// The number of allowed vehicle license violations.
        /// </value>
        [DataMember()]
        public Int32 AllowedVehicleLicenseViolations { get; set; }

        /// <summary>
        /// Gets or sets the current vehicle license violations since the last compliance in the current license compliance reset period.
        /// </summary>
        /// <value>
        /// The current vehicle license violations since the last compliance in the current license compliance reset period.
        /// </value>
        [DataMember()]
        public Int32 CurrentVehicleLicenseViolations { get; set; }

        /// <summary>
        /// Gets or sets the last time a vehicle license violation occured.  Null if there have been no vehicle 
        /// license violations since the last compliance state occured or if the current vehicles licensed is at
        /// the licensed vehicles count.
        /// </summary>
        /// <value>
        /// Date of the last vehicle license violation.
        /// </value>
        [DataMember()]
        public String LastVehicleLicenseViolationDate { get; set; }

        /// <summary>
        /// Gets or sets the license compliance state of the vehicle license.
        /// </summary>
        /// <value>
        /// The application contract license compliance state.
        /// </value>
        [DataMember()]
        public String LicenseComplianceState_VehicleLicenseComplianceState { get; set; }

        /// <summary>
        /// Gets or sets the number of vehicles in the plan stage compliance period.
        /// </summary>
        /// <value>
        /// The number of vehicles in the current plan stage compliance period.
        /// </value>
        [DataMember()]
        public Int32 PlanningVehiclesLicensed { get; set; }

        /// <summary>
        /// Gets or sets the license period used in the calculation of the number of vehicles currently in use.
        /// </summary>
        /// <value>
        /// The license compliance period.
        /// </value>
        [DataMember()]
        public TimeSpan VehicleLicenseCompliancePeriod { get; set; }

        /// <summary>
        /// Gets or sets the last day in the compliance grace period.
        /// </summary>
        /// <value>
        /// Last day in the compliance grace period.
        /// </value>
        [DataMember()]
        public String VehicleLicenseViolationGracePeriodEndDate { get; set; }

        /// <summary>
        /// Gets or sets the number of currently licensed vehicles that are active in a compliance period.
        /// </summary>
        /// <value>
        /// The number of vehicles states currently in use.
        /// </value>
        [DataMember()]
        public Int32 VehiclesLicensed { get; set; }

        /// <summary>
        /// Gets or sets the license compliance state of the vehicle license.
        /// </summary>
        /// <value>
        /// The application contract license compliance state.
        /// </value>
        [DataMember()]
        public LicenseComplianceState VehicleLicenseComplianceState
        {
            get
            {
                LicenseComplianceState state;
                // The TryParse result is ignored. A null, empty or unrecognised string yields
                // default(LicenseComplianceState), the enum's zero value, rather than an error.
                // Matching is case-sensitive, and a numeric string parses as the matching
                // underlying value.
                Enum.TryParse<LicenseComplianceState>(LicenseComplianceState_VehicleLicenseComplianceState, out state);
                return state;
            }

            set
            {
                // Writes the enum name into the string member, so both properties carry one value.
                // Both are data members, and with the default alphabetical member order the string
                // is read first; this setter then overwrites it with the enum value. A value
                // without a name is stored as its number, e.g. "7", which the getter parses back.
                LicenseComplianceState_VehicleLicenseComplianceState = value.ToString();
            }
        }
    }
}
