/*
 * Builds option editors at run time for custom reports, from the report parameter definitions of
 * the view model. The constructor only subscribes to DataContextChanged, so the controls are
 * created when a DataContext is assigned, not when the view is constructed. For each Option-usage
 * parameter an editor is picked by ValueType and bound to the view model's CustomReportOptions
 * indexer under the parameter's name. The editor is wrapped in a HeaderedContentControl labelled
 * with the prompt and added to the CustomOptions panel. Check boxes are the exception and are
 * added bare.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Implements Report Options View for Custom Reports
    /// </summary>
    public partial class ReportOptionsCustomView : ReportOptionsView
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ReportOptionsCustomView(Report report)
        {
            InitializeComponent();
            // No DataContext is set here, so this handler is what triggers the build.
            DataContextChanged += ReportOptionsCustomView_DataContextChanged;
        }
        #endregion

        #region Private Methods
        private void BuildOptions()
        {
            var viewModel = DataContext as BaseReportViewModel;
            // Nothing is built when the DataContext is cleared, is not a BaseReportViewModel, or
            // belongs to a report that is not custom.
            if (viewModel == null || !viewModel.IsCustomReport) return;

            foreach (var parameter in viewModel.ParameterDefinitions)
            {
                if (parameter.UsageType == ReportParameterDefinition.ParameterUsageType.Option)
                {
                    var control = new HeaderedContentControl();
                    control.Header = parameter.Prompt;
                    // Cleared only for Boolean, whose check box shows the prompt itself and goes
                    // into the panel directly, so it would be labelled twice inside the header
                    // wrapper.
                    bool customAddToContainer = true;
                    switch (parameter.ValueType)
                    {
                        case ReportParameterDefinition.ParameterValueType.Text:
                            var textControl = new TextEdit();
                            textControl.Width = 150;
                            // The path targets the indexer by name: a parameter named Region binds
                            // to CustomReportOptions[Region], so each option's value is stored
                            // under its parameter name.
                            textControl.SetBinding(BaseEdit.EditValueProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = textControl;
                            break;
                        case ReportParameterDefinition.ParameterValueType.Date:
                            var dateControl = new DateEdit();
                            dateControl.Width = 150;
                            dateControl.DateTime = DateTime.Now;
                            dateControl.SetBinding(BaseEdit.EditValueProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = dateControl;
                            break;
                        case ReportParameterDefinition.ParameterValueType.DateTime:
                            var dateTimeTimeZoneEditControl = new DateTimeTimeZoneEditControl();
                            dateTimeTimeZoneEditControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                            // The time zone comes from RegionTimeZone on the view model and the
                            // user cannot change it; the bound value is the UTC date and time.
                            dateTimeTimeZoneEditControl.CanModifyTimeZone = false;
                            dateTimeTimeZoneEditControl.Width = 150;
                            dateTimeTimeZoneEditControl.SetBinding(DateTimeTimeZoneEditControl.WorldTimeZoneProperty,
                                new System.Windows.Data.Binding("RegionTimeZone"));
                            dateTimeTimeZoneEditControl.SetBinding(DateTimeTimeZoneEditControl.UTCDateTimeProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = dateTimeTimeZoneEditControl;
                            break;
                        case ReportParameterDefinition.ParameterValueType.Boolean:
                            var boolControl = new CheckEdit();
                            boolControl.Content = parameter.Prompt;
                            boolControl.IsChecked = false;
                            customAddToContainer = false;
                            boolControl.SetBinding(DevExpress.Xpf.Editors.CheckEdit.IsCheckedProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            CustomOptions.Children.Add(boolControl);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Float:
                            var floatControl = new TextEdit();
                            floatControl.Width = 150;
                            floatControl.MaskType = MaskType.Numeric;
                            // The numeric mask keeps two decimal places, and it is also used for
                            // display, so 3.5 is shown as 3.50.
                            floatControl.Mask = "#####.00";
                            floatControl.MaskUseAsDisplayFormat = true;
                            floatControl.EditValue = 0;
                            floatControl.SetBinding(BaseEdit.EditValueProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = floatControl;
                            break;
                        case ReportParameterDefinition.ParameterValueType.Integer:
                            var intControl = new TextEdit();
                            intControl.Width = 150;
                            intControl.MaskType = MaskType.Numeric;
                            intControl.Mask = "D";
                            // Nine digits at most keeps the value within 999,999,999, which fits
                            // in an Int32.
                            intControl.MaxLength = 9;
                            intControl.MaskUseAsDisplayFormat = true;
                            intControl.EditValue = 0;
                            intControl.SetBinding(BaseEdit.EditValueProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = intControl;
                            break;
                        case ReportParameterDefinition.ParameterValueType.Enum:
                        // Enum and LookupTable share one drop-down. Each item pairs the
                        // description (Key, shown) with the value converted to an int (Value, used
                        // as EditValue). For example, Description North with Value 3 shows North
                        // and yields 3. Convert.ToInt32 throws if a value is not an integer.
                        case ReportParameterDefinition.ParameterValueType.LookupTable:
                        {
                            ComboBoxEdit dropDownControl = new ComboBoxEdit();
                            dropDownControl.IsTextEditable = false;
                            dropDownControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                            dropDownControl.Width = 150;
                            dropDownControl.DisplayMember = "Key";
                            dropDownControl.ValueMember = "Value";
                            foreach (ParameterValue pv in parameter.AvailableValues)
                            {
                                dropDownControl.Items.Add(new KeyValuePair<string, int>(pv.Description,
                                    Convert.ToInt32(pv.Value)));
                            }

                            // The first entry is preselected before the binding is attached.
                            dropDownControl.SelectedIndex = 0;
                            dropDownControl.SetBinding(BaseEdit.EditValueProperty,
                                new System.Windows.Data.Binding(string.Format("CustomReportOptions[{0}]",
                                    parameter.Name)));
                            control.Content = dropDownControl;
                            break;
                        }
                    }
                    // A ValueType with no case still adds a header-only wrapper with no editor.
                    if(customAddToContainer)
                        CustomOptions.Children.Add(control);
                }
            }

        }

        /// <summary>
        /// Runs on every DataContext change, including when it is set to null.
        /// </summary>
        void ReportOptionsCustomView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            BuildOptions();
        }
        #endregion

    }
}
