using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "MonthlyKpiSchedulePropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class MonthlyKpiSchedulePropertyOptions : KpiSchedulePropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DayOfMonth property.
        /// </summary>
        /// <value><c>true</c> if DayOfMonth given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DayOfMonth {
            // Defaults to false, so DayOfMonth is left out unless a caller sets this.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the MonthInterval property.
        /// </summary>
        /// <value><c>true</c> if MonthInterval given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool MonthInterval {
            // Independent of DayOfMonth: both may be true. If the member is absent when read back,
            // it stays false.
            get;
            set;
        }
    }
}
