using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "DailyKpiSchedulePropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class DailyKpiSchedulePropertyOptions : KpiSchedulePropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DayOfWeekFlags_Days property.
        /// </summary>
        /// <value><c>true</c> if DayOfWeekFlags_Days given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DayOfWeekFlags_Days {
            // Also the storage behind Days, so setting either property changes both.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the Days property.
        /// </summary>
        /// <value><c>true</c> if Days given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Days {
            // Days keeps no value of its own, so both data members are always serialized with the
            // same value. When both are read back, the one applied last decides.
            get { return DayOfWeekFlags_Days; }
            set { DayOfWeekFlags_Days = value; }
        }
    }
}
