/*
 * Report criteria view model that adds a group-by choice on top of the date range. The choices
 * come from the available values of the group-by parameter definition, keyed by description with
 * integer values. The constructor preselects the first choice, and Populate reselects the one
 * matching the stored parameter value. GetReportParameters writes the choice back along with a
 * blank equipment value and the current region key.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    internal class OperationProfileAnalysisViewModel : DateRangeViewModel
    {
        #region Parameter Constants

        /// <summary>
        /// Id for Group By Option (Site, Equipment, etc.).
        /// </summary>
        private static readonly string _optionIdGroupBy = "Option_GroupByField";

        /// <summary>
        /// Id for Equipment bound to parameter Id.
        /// </summary>
        static readonly string _optionIdEquipmentEntityKeys = "Option_EquipmentEntityKeys";
        #endregion

        private KeyValuePair<string, int> _groupBy;
        public KeyValuePair<string, int> GroupBy
        {
            get { return _groupBy; }
            set
            {
                _groupBy = value;
                OnPropertyChanged("GroupBy");
            }
        }

        /// <summary>
        /// Rebuilt from ParameterDefinitions on every read, so each caller gets a new dictionary.
        /// It is empty, not null, when no group-by definition exists. Two available values with the
        /// same description would make ToDictionary throw.
        /// </summary>
        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                var groupByParameterDefinition = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);
                if (groupByParameterDefinition != null)
                {
                    var availableValues = groupByParameterDefinition.AvailableValues;
                    return availableValues.ToDictionary(paramVal => paramVal.Description, paramVal => Convert.ToInt32(paramVal.Value));
                }
                else
                {
                    return new Dictionary<string, int>();
                }
            }
        }

        public OperationProfileAnalysisViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report) : base(logger,report, parameterDefinitions)
        {
            GroupBy = new KeyValuePair<string, int>();
            if (GroupByOptions != null)
            {
                // FirstOrDefault on an empty dictionary yields a pair with a null key and a 0
                // value, the same as the default assigned just above.
                GroupBy = GroupByOptions.FirstOrDefault();
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);

            // Required to prevent Equipment parameter from getting set to
            // Unknown upon report execution in multi-report group.
            UpdateReportParameter(_optionIdEquipmentEntityKeys, " ");

            // The region key is sent as a string built from the current single-region context.
            UpdateReportParameter("Criteria_RegionEntityKeys", SingleRegionContext.Current.RegionEntityKey.ToString());
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (GroupByOptions != null)
            {
                // When no option matches the stored value, FirstOrDefault leaves GroupBy as the
                // default pair with a null key and a 0 value.
                GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy)));
            }

            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
