/*
 * Carries a KPI's rule list together with its grouping type, groupings, a rule action and a lock
 * flag. GroupByType and RuleAction are stored as strings and exposed again as enums, through
 * Enum.TryParse on read and ToString on write, so each pair shares one field.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name = "DataWarehouseKpiRulesSet", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [Serializable]
    public class DataWarehouseKpiRulesSet : DataTransferObject
    {
        [OptionalField]
        private string DataWarehouseKpi_KpiGroupByType_GroupByTypeField;

        [OptionalField]
        private string DataWarehouseRuleAction_RuleActionField;

        [OptionalField]
        private DimensionDescriber[] GroupingsField;

        [OptionalField]
        private bool LockLevelField;

        /// <summary>
        /// Standalone flag: setting RuleAction or its string does not change it, so it must be set
        /// separately.
        /// </summary>
        [OptionalField]
        private bool RuleActionSpecifiedField;

        /// <summary>
        /// The rules array is stored by reference; null and empty are both accepted.
        /// </summary>
        [OptionalField]
        private DataWarehouseKpiRule[] RulesField;

        [DataMember]
        public string DataWarehouseKpi_KpiGroupByType_GroupByType
        {
            get { return this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField; }
            set { this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField = value; }
        }

        [DataMember]
        public string DataWarehouseRuleAction_RuleAction
        {
            get { return this.DataWarehouseRuleAction_RuleActionField; }
            set { this.DataWarehouseRuleAction_RuleActionField = value; }
        }

        [DataMember]
        public DimensionDescriber[] Groupings
        {
            get { return this.GroupingsField; }
            set { this.GroupingsField = value; }
        }

        [DataMember]
        public bool LockLevel
        {
            get { return this.LockLevelField; }
            set { this.LockLevelField = value; }
        }

        [DataMember]
        public bool RuleActionSpecified
        {
            get { return this.RuleActionSpecifiedField; }
            set { this.RuleActionSpecifiedField = value; }
        }

        [DataMember]
        public DataWarehouseKpiRule[] Rules
        {
            get { return this.RulesField; }
            set { this.RulesField = value; }
        }

        /// <summary>
        /// Uses the same string format as DataWarehouseKpiBase.GroupByType; a value that fails to
        /// parse falls back to KpiGroupByType's zero member.
        /// </summary>
        [DataMember]
        public DataWarehouseKpi.KpiGroupByType GroupByType
        {
            get { DataWarehouseKpi.KpiGroupByType value; Enum.TryParse(this.DataWarehouseKpi_KpiGroupByType_GroupByType, out value); return value; }
            set { this.DataWarehouseKpi_KpiGroupByType_GroupByType = value.ToString(); }
        }

        /// <summary>
        /// An absent or unrecognized action string reads as DataWarehouseRuleAction's zero value.
        /// Check RuleActionSpecified or the raw string to tell a real zero action from none.
        /// </summary>
        [DataMember]
        public DataWarehouseRuleAction RuleAction
        {
            get { DataWarehouseRuleAction value; Enum.TryParse(this.DataWarehouseRuleAction_RuleAction, out value); return value; }
            set { this.DataWarehouseRuleAction_RuleAction = value.ToString(); }
        }

    }
}
