/*
 * Lets the user pick a group-by field for a route exceptions report from the values listed in the
 * report's parameter definition, and stores the chosen integer under a fixed parameter name.
 * GroupByOptions is rebuilt on each read; the constructor selects its first entry,
 * GetReportParameters writes the selected value, and Populate maps a stored value back to its
 * entry.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;
    
    public class RouteExceptionsViewModel : DateRangeViewModel
    {
        private KeyValuePair<string, int> _groupBy;

        private static readonly string _optionGroupByField = "Option_GroupByField";

        public RouteExceptionsViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Client.Common.Core.Models.Report report)
            : base(logger, report, parameterDefinitions) 
        {
            // Without a group-by definition GroupBy stays at its default pair, whose Value of 0 is
            // what GetReportParameters would then write.
            if (GroupByOptions != null)
                GroupBy = GroupByOptions.First();
        }

        /// <summary>
        /// Gets/Sets the most recently selected "group by" option.
        /// </summary>
        public KeyValuePair<string, int> GroupBy
        {
            get
            {
                return _groupBy;
            }
            set
            {
                _groupBy = value;
                this.OnPropertyChanged("GroupBy");
            }
        }

        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                var option = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionGroupByField);
                if (option != null)
                {
                    // create return value
                    var returnVal = new Dictionary<string, int>();

                    // add all available values
                    foreach (ParameterValue av in option.AvailableValues)
                    {
                        // Descriptions become keys, so two available values with the same
                        // description make Add throw.
                        returnVal.Add(av.Description, Convert.ToInt32(av.Value));
                    }

                    return returnVal;
                }
                return null;
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionGroupByField, GroupBy.Value);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            if(IsActive)
                base.Populate(report);

            if(GroupByOptions != null)
            {
                // A missing parameter converts to 0; if no option has the stored value,
                // FirstOrDefault returns the default pair with a null key and value 0.
                GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionGroupByField)));
            }
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
