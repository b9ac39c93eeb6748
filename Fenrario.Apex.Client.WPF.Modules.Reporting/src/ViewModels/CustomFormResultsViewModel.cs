/*
 * Collects the parameters for a date-range report that is filtered by one visible custom form and
 * grouped by one field. The constructor loads every non-hidden custom form into a
 * display-text-to-key map and preselects the first form and the first group-by choice. The
 * group-by choices are rebuilt from the report's parameter definition each time they are read.
 * GetReportParameters writes the current selections into the report parameters after the base
 * class writes its own, and Populate reads saved parameter values back into the selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// This is a view model supporting reports that need a date time range and a custom form.
    /// </summary>
    public class CustomFormResultsViewModel : DateRangeViewModel
    {
        private KeyValuePair<string, int> _groupBy;
        private KeyValuePair<string, long> _customForm;
        private const string _optionIdGroupBy = "Option_GroupByField";
        private const string _optionIdCustomForm = "Option_CustomForm";
        private const string _optionIdDriver = "Option_Driver";
        private const string _optionIdLocation = "Option_Location";
        private const string _criteriaIdRegionKey = "Criteria_RegionEntityKey";
        /// <summary>
        /// Both constants are sent as 0 on every call to GetReportParameters, because this class
        /// offers no driver or location selection.
        /// </summary>
        private const int _allDrivers = 0;
        private const int _allLocations = 0;

        public CustomFormResultsViewModel(ICustomLogger logger, IEntityDataService<CustomForm> customFormDataService, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            // GroupByOptions is null when the report defines no Option_GroupByField, and GroupBy
            // then keeps its default (null key, value 0). When the definition exists it must list
            // at least one value, because First throws on an empty dictionary.
            if (GroupByOptions != null)
            {
                GroupBy = GroupByOptions.First();
            }

            CustomFormOptions = new Dictionary<string, long>();

            // Only forms whose IsHidden property equals false are retrieved.
            EqualToExpression form = new EqualToExpression()
            {
                Left = new PropertyExpression() { Name = "IsHidden" },
                Right = new ValueExpression() { Value = false }
            };

            // Paged is false, so the single Retrieve call returns every matching form.
            var options = new RetrievalOptions()
            {
                Expression = form,
                PropertyInclusionMode = PropertyInclusionMode.Explicit,
                Paged = false,
                Type = typeof(CustomForm).Name
            };

            var forms = customFormDataService.Retrieve(options, null);
            foreach (CustomForm cf in forms)
            {
                // Dictionary.Add throws on a duplicate key, so two forms with the same ToString
                // text would stop construction.
                CustomFormOptions.Add(cf.ToString(), cf.EntityKey);
            }

            // With no forms, _customForm stays at its default (null key, value 0), and 0 is what
            // GetReportParameters then sends.
            if (forms.Any())
            {
                // The field is set directly, so no CustomForm change notification is raised during
                // construction.
                _customForm = new KeyValuePair<string, long>(forms.First().ToString(), forms.First().EntityKey);
            }
        }

        /// <summary>
        /// Gets and sets the Group By filter criteria.
        /// </summary>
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
        /// Gets the available options for filtering the actual data as defined by the report.
        /// </summary>
        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                // A new dictionary is built on every read, and a null definition yields null. For
                // example, one available value with Description "A" and Value "2" gives {"A": 2}.
                // Convert.ToInt32 throws on non-numeric text, and a repeated Description throws on
                // Add.
                ReportParameterDefinition groupByParameterDefinition = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);

                if (groupByParameterDefinition != null)
                {
                    var options = new Dictionary<string,int>();
                    foreach (var value in groupByParameterDefinition.AvailableValues)
                    {
                        options.Add(value.Description, Convert.ToInt32(value.Value));
                    }
                    return options;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets and sets the Custom Form filter criteria.
        /// </summary>
        public KeyValuePair<string, long> CustomForm
        {
            get { return _customForm; }
            set
            {
                _customForm = value;
                OnPropertyChanged("CustomForm");
            }
        }
        
        /// <summary>
        /// harvest the parameter values from the screen and build a list for running the report
        /// </summary>
        public override void GetReportParameters()
        {
            // The base class adds its parameters first, and this override then sets four more.
            base.GetReportParameters();

            UpdateReportParameter(_optionIdCustomForm, _customForm.Value, true);
            // GroupBy.Value is 0 when the report has no group-by definition.
            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value, true);

            UpdateReportParameter(_optionIdDriver, _allDrivers, true);
            UpdateReportParameter(_optionIdLocation, _allLocations, true);
        }

        /// <summary>
        /// update this view model given a specific reportdata value.
        /// </summary>
        /// <param name="report"></param>
        public override void Populate(Report report)
        {
            // Only the base part depends on IsActive; the selections and the format below are
            // restored in every case.
            if (IsActive)
            {
                base.Populate(report);
            }

            if (GroupByOptions != null)
            {
                // The saved value is matched against the option values, not the text. A stored "2"
                // becomes 2 and selects the pair whose value is 2. If nothing matches,
                // FirstOrDefault returns the default pair (null, 0).
                GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy)));
            }

            // If the saved key is not among the visible forms, CustomForm becomes (null, 0), so 0
            // is sent on the next run.
            CustomForm = CustomFormOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt64(GetParameterValue(_optionIdCustomForm)));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        /// <summary>
        /// Replacing this dictionary does not change CustomForm and raises no change notification.
        /// </summary>
        public Dictionary<string, long> CustomFormOptions
        {
            get;
            set;
        }
    }
}
