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
    public class CustomFormDetailViewModel : DateRangeViewModel
    {
        private KeyValuePair<string, long> _customForm;
        private const string _optionIdCustomForm = "Option_CustomForm";

        public CustomFormDetailViewModel(ICustomLogger logger, IEntityDataService<CustomForm> customFormDataService, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            CustomFormOptions = new Dictionary<string, long>();

            EqualToExpression form = new EqualToExpression()
            {
                Left = new PropertyExpression() { Name = "IsHidden" },
                Right = new ValueExpression() { Value = false }
            };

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
                CustomFormOptions.Add(cf.ToString(), cf.EntityKey);
            }

            if (forms.Any())
            {
                _customForm = new KeyValuePair<string, long>(forms.First().ToString(), forms.First().EntityKey);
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
            base.GetReportParameters();

            UpdateReportParameter(_optionIdCustomForm, _customForm.Value, true);
        }

        /// <summary>
        /// update this view model given a specific reportdata value.
        /// </summary>
        /// <param name="report"></param>
        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            CustomForm = CustomFormOptions.FirstOrDefault(kvp => kvp.Value == System.Convert.ToInt64(GetParameterValue(_optionIdCustomForm)));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        public Dictionary<string, long> CustomFormOptions
        {
            get;
            set;
        }
    }
}
