using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "KpiSchedulePropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [KnownType(typeof(DailyKpiSchedulePropertyOptions))]
    [KnownType(typeof(MonthlyKpiSchedulePropertyOptions))]
    public class KpiSchedulePropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the CultureName property.
        /// </summary>
        /// <value><c>true</c> if CultureName given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool CultureName {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseKpiOutputType_OutputType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseKpiOutputType_OutputType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseKpiOutputType_OutputType {
            // OutputType reads and writes this value, so a change here shows up on both data
            // members.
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
        /// Gets or sets a value indicating whether to inlcude the EmailRecipients property.
        /// </summary>
        /// <value><c>true</c> if EmailRecipients given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EmailRecipients {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the ExecutionTime property.
        /// </summary>
        /// <value><c>true</c> if ExecutionTime given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool ExecutionTime {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the KpiEntityKey property.
        /// </summary>
        /// <value><c>true</c> if KpiEntityKey given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool KpiEntityKey {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the KpiName property.
        /// </summary>
        /// <value><c>true</c> if KpiName given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool KpiName {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the LastRunTime property.
        /// </summary>
        /// <value><c>true</c> if LastRunTime given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool LastRunTime {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the Options property.
        /// </summary>
        /// <value><c>true</c> if Options given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Options {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the WorldTimeZone_TimeZone property.
        /// </summary>
        /// <value><c>true</c> if WorldTimeZone_TimeZone given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool WorldTimeZone_TimeZone {
            // TimeZone reads and writes this value, so a change here shows up on both data
            // members.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the OutputType property.
        /// </summary>
        /// <value><c>true</c> if OutputType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool OutputType {
            // No field of its own: this reads and writes DataWarehouseKpiOutputType_OutputType, so
            // the two members always hold the same value. Both are data members and both go on the
            // wire. With no Order set, DataContractSerializer reads members alphabetically, so
            // OutputType is read after DataWarehouseKpiOutputType_OutputType and its value wins
            // when a payload carries both with different values.
            get { return DataWarehouseKpiOutputType_OutputType; }
            set { DataWarehouseKpiOutputType_OutputType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the TimeZone property.
        /// </summary>
        /// <value><c>true</c> if TimeZone given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool TimeZone {
            // Same sharing as OutputType, but here the order runs the other way: TimeZone is read
            // before WorldTimeZone_TimeZone, so the WorldTimeZone_TimeZone value wins when both
            // arrive with different values. Renaming either member changes its wire name and this
            // order.
            get { return WorldTimeZone_TimeZone; }
            set { WorldTimeZone_TimeZone = value; }
        }
    }
}
