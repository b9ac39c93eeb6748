/*
 * Carries the shared data of a data-warehouse KPI between client and server, for both the data
 * contract serializer and the runtime's [Serializable] formatting. Each value sits in a private
 * field marked OptionalField behind a plain property. Enum-typed settings are stored only as
 * strings, and a second property over the same field converts to and from the enum. Setting
 * GroupByTimeUnit, for example, writes the member name into TimeUnit_GroupByTimeUnit, and reading
 * it parses that string back. Nested objects and arrays are held by the reference passed in and
 * are neither copied nor validated here.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Name and Namespace set the contract's identity on the wire, so they must match the other
    /// endpoint whatever the class is called. The KnownType entries let the data contract
    /// serializer accept a DataWarehouseKpi or DataWarehouseScorecardKpi wherever this base type is
    /// declared. Any further subclass sent in its place needs its own entry.
    /// </summary>
    [DataContract(Name = "DataWarehouseKpiBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [KnownType(typeof(DataWarehouseKpi))]
    [KnownType(typeof(DataWarehouseScorecardKpi))]
    [Serializable]
    public class DataWarehouseKpiBase : AggregateRootEntity
    {
        /// <summary>
        /// OptionalField lets the [Serializable] formatter read a stream that lacks this field,
        /// leaving it at its default instead of failing. Every field below follows the same rule.
        /// </summary>
        [OptionalField]
        private string DataWarehouseKpi_KpiGroupByType_GroupByTypeField;

        [OptionalField]
        private string DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField;

        [OptionalField]
        private DimensionFilter[] DimensionFiltersField;

        /// <summary>
        /// Nullable, so an unset end of the filter stays null rather than DateTime.MinValue;
        /// StartDateTimeFilterField works the same way.
        /// </summary>
        [OptionalField]
        private DateTime? EndDateTimeFilterField;

        [OptionalField]
        private DimensionDescriber GroupBySecondaryDimensionAttributeField;

        [OptionalField]
        private DimensionDescriber[] GroupingsField;

        [OptionalField]
        private bool IsOwnerField;

        [OptionalField]
        private bool IsSharedField;

        [OptionalField]
        private DataWarehouseKpiFolder KpiFolderField;

        /// <summary>
        /// Plain long, so an unset folder key is 0; KpiFolder and this key are stored separately
        /// and nothing here keeps them in step.
        /// </summary>
        [OptionalField]
        private long KpiFolderEntityKeyField;

        [OptionalField]
        private DataWarehouseKpiSettings KpiSettingsField;

        [OptionalField]
        private string NameField;

        /// <summary>
        /// Stored as given, with no range check, so zero or negative counts are kept unchanged.
        /// </summary>
        [OptionalField]
        private int NumberOfTimeUnitsToFilterField;

        /// <summary>
        /// Nothing in this class ties this nullable key to OperationsUnitDimensionsFilter; each one
        /// is set on its own.
        /// </summary>
        [OptionalField]
        private long? OperationsUnitDimensionFilterEntityKeyField;

        [OptionalField]
        private DataWarehouseKpiOperationsUnitDimensionsFilter OperationsUnitDimensionsFilterField;

        [OptionalField]
        private int OperationsUnitGranularityField;

        [OptionalField]
        private long OwnerEntityKeyField;

        [OptionalField]
        private PersonName OwnerNameField;

        [OptionalField]
        private DataWarehouseKpiRulesSet RulesSetField;

        /// <summary>
        /// Independent flag: assigning SecondaryGroupByTimeUnit or its string leaves it unchanged,
        /// so it has to be set separately.
        /// </summary>
        [OptionalField]
        private bool SecondaryGroupByTimeUnitSpecifiedField;

        [OptionalField]
        private byte[] SettingsField;

        [OptionalField]
        private string ShareableEntityAccessPermission_PermissionField;

        [OptionalField]
        private DataWarehouseKpiSortingOptions SortingOptionsField;

        [OptionalField]
        private DateTime? StartDateTimeFilterField;

        [OptionalField]
        private string StringifiedFiltersField;

        [OptionalField]
        private string TimeUnit_GroupByTimeUnitField;

        [OptionalField]
        private string TimeUnit_SecondaryGroupByTimeUnitField;

        [OptionalField]
        private string TimeUnit_TimeUnitFilterField;

        /// <summary>
        /// Raw string form of GroupByType. This property and the typed one are both data members
        /// over one field, so a payload carrying both sets the field twice and the later write
        /// wins. The other string properties with an enum-type prefix pair up the same way.
        /// </summary>
        [DataMember]
        public string DataWarehouseKpi_KpiGroupByType_GroupByType
        {
            get { return this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField; }
            set { this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField = value; }
        }

        [DataMember]
        public string DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension
        {
            get { return this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField; }
            set { this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField = value; }
        }

        [DataMember]
        public DimensionFilter[] DimensionFilters
        {
            get { return this.DimensionFiltersField; }
            set { this.DimensionFiltersField = value; }
        }

        [DataMember]
        public DateTime? EndDateTimeFilter
        {
            get { return this.EndDateTimeFilterField; }
            set { this.EndDateTimeFilterField = value; }
        }

        [DataMember]
        public DimensionDescriber GroupBySecondaryDimensionAttribute
        {
            get { return this.GroupBySecondaryDimensionAttributeField; }
            set { this.GroupBySecondaryDimensionAttributeField = value; }
        }

        [DataMember]
        public DimensionDescriber[] Groupings
        {
            get { return this.GroupingsField; }
            set { this.GroupingsField = value; }
        }

        [DataMember]
        public bool IsOwner
        {
            get { return this.IsOwnerField; }
            set { this.IsOwnerField = value; }
        }

        [DataMember]
        public bool IsShared
        {
            get { return this.IsSharedField; }
            set { this.IsSharedField = value; }
        }

        [DataMember]
        public DataWarehouseKpiFolder KpiFolder
        {
            get { return this.KpiFolderField; }
            set { this.KpiFolderField = value; }
        }

        [DataMember]
        public long KpiFolderEntityKey
        {
            get { return this.KpiFolderEntityKeyField; }
            set { this.KpiFolderEntityKeyField = value; }
        }

        [DataMember]
        public DataWarehouseKpiSettings KpiSettings
        {
            get { return this.KpiSettingsField; }
            set { this.KpiSettingsField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember]
        public int NumberOfTimeUnitsToFilter
        {
            get { return this.NumberOfTimeUnitsToFilterField; }
            set { this.NumberOfTimeUnitsToFilterField = value; }
        }

        [DataMember]
        public long? OperationsUnitDimensionFilterEntityKey
        {
            get { return this.OperationsUnitDimensionFilterEntityKeyField; }
            set { this.OperationsUnitDimensionFilterEntityKeyField = value; }
        }

        [DataMember]
        public DataWarehouseKpiOperationsUnitDimensionsFilter OperationsUnitDimensionsFilter
        {
            get { return this.OperationsUnitDimensionsFilterField; }
            set { this.OperationsUnitDimensionsFilterField = value; }
        }

        [DataMember]
        public int OperationsUnitGranularity
        {
            get { return this.OperationsUnitGranularityField; }
            set { this.OperationsUnitGranularityField = value; }
        }

        [DataMember]
        public long OwnerEntityKey
        {
            get { return this.OwnerEntityKeyField; }
            set { this.OwnerEntityKeyField = value; }
        }

        [DataMember]
        public PersonName OwnerName
        {
            get { return this.OwnerNameField; }
            set { this.OwnerNameField = value; }
        }

        [DataMember]
        public DataWarehouseKpiRulesSet RulesSet
        {
            get { return this.RulesSetField; }
            set { this.RulesSetField = value; }
        }

        [DataMember]
        public bool SecondaryGroupByTimeUnitSpecified
        {
            get { return this.SecondaryGroupByTimeUnitSpecifiedField; }
            set { this.SecondaryGroupByTimeUnitSpecifiedField = value; }
        }

        [DataMember]
        public byte[] Settings
        {
            get { return this.SettingsField; }
            set { this.SettingsField = value; }
        }

        [DataMember]
        public string ShareableEntityAccessPermission_Permission
        {
            get { return this.ShareableEntityAccessPermission_PermissionField; }
            set { this.ShareableEntityAccessPermission_PermissionField = value; }
        }

        [DataMember]
        public DataWarehouseKpiSortingOptions SortingOptions
        {
            get { return this.SortingOptionsField; }
            set { this.SortingOptionsField = value; }
        }

        [DataMember]
        public DateTime? StartDateTimeFilter
        {
            get { return this.StartDateTimeFilterField; }
            set { this.StartDateTimeFilterField = value; }
        }

        [DataMember]
        public string StringifiedFilters
        {
            get { return this.StringifiedFiltersField; }
            set { this.StringifiedFiltersField = value; }
        }

        [DataMember]
        public string TimeUnit_GroupByTimeUnit
        {
            get { return this.TimeUnit_GroupByTimeUnitField; }
            set { this.TimeUnit_GroupByTimeUnitField = value; }
        }

        [DataMember]
        public string TimeUnit_SecondaryGroupByTimeUnit
        {
            get { return this.TimeUnit_SecondaryGroupByTimeUnitField; }
            set { this.TimeUnit_SecondaryGroupByTimeUnitField = value; }
        }

        [DataMember]
        public string TimeUnit_TimeUnitFilter
        {
            get { return this.TimeUnit_TimeUnitFilterField; }
            set { this.TimeUnit_TimeUnitFilterField = value; }
        }

        /// <summary>
        /// The getter parses the stored name with Enum.TryParse, which is case-sensitive here, and
        /// ignores its result: a null, empty or unknown string yields the enum's default, the
        /// member whose value is 0. A numeric string such as "3" parses to value 3 even if no
        /// member has it. The setter stores value.ToString(), which gives the member name, or the
        /// digits for an undefined value.
        /// </summary>
        [DataMember]
        public DataWarehouseKpi.KpiGroupByType GroupByType
        {
            get { DataWarehouseKpi.KpiGroupByType value; Enum.TryParse(this.DataWarehouseKpi_KpiGroupByType_GroupByType, out value); return value; }
            set { this.DataWarehouseKpi_KpiGroupByType_GroupByType = value.ToString(); }
        }

        /// <summary>
        /// Same string round trip as GroupByType; an unparsable
        /// DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension reads as the type's zero
        /// value.
        /// </summary>
        [DataMember]
        public DataWarehouseSecondaryDimensionType GroupBySecondaryDimension
        {
            get { DataWarehouseSecondaryDimensionType value; Enum.TryParse(this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension, out value); return value; }
            set { this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension = value.ToString(); }
        }

        /// <summary>
        /// A missing permission string reads as the zero member, not as an error. To tell an unset
        /// permission from the zero member, check ShareableEntityAccessPermission_Permission for
        /// null.
        /// </summary>
        [DataMember]
        public ShareableEntityAccessPermission Permission
        {
            get { ShareableEntityAccessPermission value; Enum.TryParse(this.ShareableEntityAccessPermission_Permission, out value); return value; }
            set { this.ShareableEntityAccessPermission_Permission = value.ToString(); }
        }

        /// <summary>
        /// Each of the three TimeUnit properties keeps its own string field. Parsing one does not
        /// affect the others, and an unset one reads as TimeUnit's zero value.
        /// </summary>
        [DataMember]
        public TimeUnit GroupByTimeUnit
        {
            get { TimeUnit value; Enum.TryParse(this.TimeUnit_GroupByTimeUnit, out value); return value; }
            set { this.TimeUnit_GroupByTimeUnit = value.ToString(); }
        }

        [DataMember]
        public TimeUnit SecondaryGroupByTimeUnit
        {
            get { TimeUnit value; Enum.TryParse(this.TimeUnit_SecondaryGroupByTimeUnit, out value); return value; }
            set { this.TimeUnit_SecondaryGroupByTimeUnit = value.ToString(); }
        }

        [DataMember]
        public TimeUnit TimeUnitFilter
        {
            get { TimeUnit value; Enum.TryParse(this.TimeUnit_TimeUnitFilter, out value); return value; }
            set { this.TimeUnit_TimeUnitFilter = value.ToString(); }
        }

    }
}
