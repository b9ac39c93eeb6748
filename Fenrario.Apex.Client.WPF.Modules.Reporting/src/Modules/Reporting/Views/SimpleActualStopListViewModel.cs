/*
 * Extends the date range report criteria with a group-by choice whose options come from the
 * Option_GroupByField parameter definition's available values, keyed by description and holding
 * integer values. The choice starts at the first option, is restored from the stored parameter
 * value on Populate and is written back in GetReportParameters after the base parameters. Validate
 * limits the date span to 12 months when the first option is chosen and to 12 years otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class SimpleActualStopListViewModel : DateRangeViewModel
    {
        #region Class Members
        private static readonly string _optionIdGroupBy = "Option_GroupByField";
        private KeyValuePair<string, int> _groupBy;
        #endregion

        #region Constructor

        public SimpleActualStopListViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            // Initialize GroupBy to the first option.
            if (GroupByOptions != null)
            {
                // Takes the first entry the dictionary enumerates.
                GroupBy = GroupByOptions.First();
            }
        }

        #endregion

        #region Properties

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
        /// Gets collection of GroupBy options
        /// </summary>
        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                // Rebuilt on every read; null when the definition is absent, and ToDictionary
                // throws if two available values share a description.
                var parameterDefinition = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);

                if (parameterDefinition != null)
                {
                    return parameterDefinition.AvailableValues.ToDictionary(paramVal => paramVal.Description,
                                                                            paramVal =>
                                                                            Convert.ToInt32(paramVal.Value));
                }
                return null;
            }
        }

        #endregion

        #region Overrides of BaseReportViewModel

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);
        }

        public override void Populate(Report report)
        {
            // Base population runs only when active, but the group-by choice and output format are
            // refreshed regardless.
            if(IsActive)
                base.Populate(report);
            if (GroupByOptions != null)
            {
                // With no matching option, FirstOrDefault yields a default pair with a null key
                // and value 0.
                GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy)));
            }

            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        public override ValidationResult Validate()
        {
            // Needs the options to exist, as First throws on null or empty; the first option's
            // value selects the 12-month limit.
            var dayOptionValue = GroupByOptions.First().Value;
            if (GroupBy.Value == dayOptionValue)
            {
                // E.g. StartDate Jan 1 and EndDate Jan 2 of the next year exceeds
                // StartDate.AddMonths(12) and is rejected.
                if (EndDate > StartDate.AddMonths(12))
                {
                    return new ValidationResult(false, ProjectResources.InvalidDateRangeGreaterThan12Months);
                }
            }
            else if (EndDate > StartDate.AddYears(12))
            {
                return new ValidationResult(false, ProjectResources.InvalidDateRangeGreaterThan12Years);
            }

            return base.Validate();
        }
        #endregion
    }
}
