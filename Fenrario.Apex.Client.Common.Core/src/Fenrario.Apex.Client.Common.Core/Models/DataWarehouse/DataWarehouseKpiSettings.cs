/*
 * Holds a KPI's display settings: a chart display mode, a time-axis scale and sorting options. The
 * two modes are kept as strings and read back through Enum.TryParse into the nested KpiDisplayMode
 * and KpiTimeAxisScale enums. Those enums carry their own contract names, so they serialize under
 * this class's namespace.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name = "DataWarehouseKpiSettings", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [Serializable]
    public class DataWarehouseKpiSettings : DataTransferObject
    {
        [OptionalField]
        private string DataWarehouseKpiSettings_KpiDisplayMode_DisplayModeField;

        [OptionalField]
        private string DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScaleField;

        /// <summary>
        /// A second SortingOptions object, separate from the one on DataWarehouseKpiBase; nothing
        /// here keeps the two in step.
        /// </summary>
        [OptionalField]
        private DataWarehouseKpiSortingOptions SortingOptionsField;

        [DataMember]
        public string DataWarehouseKpiSettings_KpiDisplayMode_DisplayMode
        {
            get { return this.DataWarehouseKpiSettings_KpiDisplayMode_DisplayModeField; }
            set { this.DataWarehouseKpiSettings_KpiDisplayMode_DisplayModeField = value; }
        }

        [DataMember]
        public string DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScale
        {
            get { return this.DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScaleField; }
            set { this.DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScaleField = value; }
        }

        [DataMember]
        public DataWarehouseKpiSortingOptions SortingOptions
        {
            get { return this.SortingOptionsField; }
            set { this.SortingOptionsField = value; }
        }

        /// <summary>
        /// With no stored string the getter returns Bar, the 0 member. "Pie" reads as Pie, but
        /// "pie" does not match because this TryParse call is case-sensitive, so it also reads as
        /// Bar.
        /// </summary>
        [DataMember]
        public KpiDisplayMode DisplayMode
        {
            get { KpiDisplayMode value; Enum.TryParse(this.DataWarehouseKpiSettings_KpiDisplayMode_DisplayMode, out value); return value; }
            set { this.DataWarehouseKpiSettings_KpiDisplayMode_DisplayMode = value.ToString(); }
        }

        /// <summary>
        /// An unset or unknown string reads as Auto (0).
        /// </summary>
        [DataMember]
        public KpiTimeAxisScale TimeAxisScale
        {
            get { KpiTimeAxisScale value; Enum.TryParse(this.DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScale, out value); return value; }
            set { this.DataWarehouseKpiSettings_KpiTimeAxisScale_TimeAxisScale = value.ToString(); }
        }

        /// <summary>
        /// The explicit assignments fix the numeric values, but the strings stored above use member
        /// names. Renaming a member therefore breaks strings already stored, while renumbering
        /// changes only numeric use. Each member needs EnumMember to serialize as a contract value.
        /// </summary>
        [DataContract(Name = "DataWarehouseKpiSettings.KpiDisplayMode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
        public enum KpiDisplayMode : int
        {

            [EnumMember]
            Bar = 0,

            [EnumMember]
            Column = 1,

            [EnumMember]
            Pie = 2,

            [EnumMember]
            Bubble = 3,

            [EnumMember]
            Line = 4,

            [EnumMember]
            Area = 5,

            [EnumMember]
            AreaSpline = 6,

            [EnumMember]
            Spline = 7,

            [EnumMember]
            Grid = 8,

            [EnumMember]
            Timeline = 9,

            [EnumMember]
            Treemap = 10,
        }

        /// <summary>
        /// Same rules as KpiDisplayMode; because Auto is 0, it is the fallback for an unset scale.
        /// </summary>
        [DataContract(Name = "DataWarehouseKpiSettings.KpiTimeAxisScale", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
        public enum KpiTimeAxisScale : int
        {

            [EnumMember]
            Auto = 0,

            [EnumMember]
            Hours = 1,

            [EnumMember]
            Minutes = 2,

            [EnumMember]
            Seconds = 3,
        }
    }
}
