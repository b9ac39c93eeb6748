/*
 * Describes how KPI results are sorted and limited: what to sort by, in which order, which measure
 * and comparison option to sort on, and a results limit with its mode. The four enum settings are
 * stored as strings and exposed again as typed properties that parse on read and store member
 * names on write. SortByType and SortOrderType are nested here with their own contract names,
 * while the limiter mode and compare option types come from elsewhere.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name = "DataWarehouseKpiSortingOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [Serializable]
    public class DataWarehouseKpiSortingOptions : DataTransferObject
    {
        [OptionalField]
        private string DataWarehouseDataPointsLimiterSettings_ResultsLimiterModeField;

        [OptionalField]
        private string DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOptionField;

        [OptionalField]
        private string DataWarehouseKpiSortingOptions_SortByType_SortByField;

        [OptionalField]
        private string DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField;

        /// <summary>
        /// The limit is stored as given, with no range check, so 0 or a negative number is kept
        /// unchanged.
        /// </summary>
        [OptionalField]
        private int ResultsLimiterField;

        /// <summary>
        /// Stored as a Guid value rather than a string, so unlike the enum settings it needs no
        /// parsing.
        /// </summary>
        [OptionalField]
        private Guid SortMeasureGuidField;

        [DataMember]
        public string DataWarehouseDataPointsLimiterSettings_ResultsLimiterMode
        {
            get { return this.DataWarehouseDataPointsLimiterSettings_ResultsLimiterModeField; }
            set { this.DataWarehouseDataPointsLimiterSettings_ResultsLimiterModeField = value; }
        }

        [DataMember]
        public string DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOption
        {
            get { return this.DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOptionField; }
            set { this.DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOptionField = value; }
        }

        [DataMember]
        public string DataWarehouseKpiSortingOptions_SortByType_SortBy
        {
            get { return this.DataWarehouseKpiSortingOptions_SortByType_SortByField; }
            set { this.DataWarehouseKpiSortingOptions_SortByType_SortByField = value; }
        }

        [DataMember]
        public string DataWarehouseKpiSortingOptions_SortOrderType_SortOrder
        {
            get { return this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField; }
            set { this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField = value; }
        }

        [DataMember]
        public int ResultsLimiter
        {
            get { return this.ResultsLimiterField; }
            set { this.ResultsLimiterField = value; }
        }

        [DataMember]
        public Guid SortMeasureGuid
        {
            get { return this.SortMeasureGuidField; }
            set { this.SortMeasureGuidField = value; }
        }

        /// <summary>
        /// Parses the limiter-mode string; a null or unknown string gives
        /// DataWarehouseDataPointsLimiterSettings's zero value, so ResultsLimiter can be read under
        /// a mode the sender never set.
        /// </summary>
        [DataMember]
        public DataWarehouseDataPointsLimiterSettings ResultsLimiterMode
        {
            get { DataWarehouseDataPointsLimiterSettings value; Enum.TryParse(this.DataWarehouseDataPointsLimiterSettings_ResultsLimiterMode, out value); return value; }
            set { this.DataWarehouseDataPointsLimiterSettings_ResultsLimiterMode = value.ToString(); }
        }

        /// <summary>
        /// MeasureCompareSetting is an enum nested in DataWarehouseKpiMeasure. The stored string
        /// must match one of its member names, or one of its numbers, or the getter falls back to
        /// the zero value.
        /// </summary>
        [DataMember]
        public DataWarehouseKpiMeasure.MeasureCompareSetting SortMeasureCompareOption
        {
            get { DataWarehouseKpiMeasure.MeasureCompareSetting value; Enum.TryParse(this.DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOption, out value); return value; }
            set { this.DataWarehouseKpiMeasure_MeasureCompareSetting_SortMeasureCompareOption = value.ToString(); }
        }

        /// <summary>
        /// Trace: SortBy = SortByType.Chronological stores "Chronological", and reading gives
        /// Chronological again. A stored "2" also reads as Chronological, because TryParse accepts
        /// numeric text.
        /// </summary>
        [DataMember]
        public SortByType SortBy
        {
            get { SortByType value; Enum.TryParse(this.DataWarehouseKpiSortingOptions_SortByType_SortBy, out value); return value; }
            set { this.DataWarehouseKpiSortingOptions_SortByType_SortBy = value.ToString(); }
        }

        /// <summary>
        /// An unset order reads as Ascending, the 0 member; the text "Descending" or "1" gives
        /// Descending.
        /// </summary>
        [DataMember]
        public SortOrderType SortOrder
        {
            get { SortOrderType value; Enum.TryParse(this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrder, out value); return value; }
            set { this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrder = value.ToString(); }
        }

        /// <summary>
        /// Members serialize by name through EnumMember. Their explicit numbers matter only where
        /// the value is cast, while the string fields above depend on the names.
        /// </summary>
        [DataContract(Name = "DataWarehouseKpiSortingOptions.SortByType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
        public enum SortByType : int
        {

            [EnumMember]
            Labels = 0,

            [EnumMember]
            Metric = 1,

            [EnumMember]
            Chronological = 2,
        }

        [DataContract(Name = "DataWarehouseKpiSortingOptions.SortOrderType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
        public enum SortOrderType : int
        {

            [EnumMember]
            Ascending = 0,

            [EnumMember]
            Descending = 1,
        }
    }
}
