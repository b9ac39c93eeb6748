/*
 * Supplies the option values for one report. It resolves a report-specific parameters view model
 * from the container and filters that view model's parameters down to those the report defines as
 * Option usage. The report's Type name selects the named registration, and the report and its
 * parameter definitions are passed in as constructor overrides. Without a report or definitions,
 * the default registration is used.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
  public class ReportOptionsDialogViewModel : BaseDialogViewModel
  {
    private BaseReportViewModel _executeParametersViewModel;
    private IUnityContainer _container;
    private Report _report;

    public ReportOptionsDialogViewModel(IUnityContainer container, Report report)
    {
      _container = container;
      _report = report;

      SetExecuteParametersViewModel();
    }

    public BaseReportViewModel ExecuteParametersViewModel
    {
      get
      {
        if (_executeParametersViewModel == null)
        {
          SetExecuteParametersViewModel();
        }

        return _executeParametersViewModel;
      }
    }

    /// <summary>
    /// Refreshes the parameters first, then returns, in definition order, the current parameters
    /// whose name matches an Option-usage definition. The result is empty when there is no report
    /// or there are no definitions.
    /// </summary>
    public List<ReportParameter> OptionParameters
    {
      get
      {
        var optionParameters = new List<ReportParameter>();
        ExecuteParametersViewModel.GetReportParameters();

        if (_report == null || _report.ParameterDefinitions == null)
        {
          return optionParameters;
        }

        foreach (var reportParameterDefinition in _report.ParameterDefinitions)
        {
          foreach (var parameter in ExecuteParametersViewModel.Report.ExecuteParameters.Parameters)
          {
            if (reportParameterDefinition.UsageType == ReportParameterDefinition.ParameterUsageType.Option && reportParameterDefinition.Name == parameter.Name)
            {
              optionParameters.Add(parameter);
            }
          }
        }

        return optionParameters;
      }
    }

    protected void SetExecuteParametersViewModel()
    {
      // This branch returns before the dialog title is set.
      if (_report == null || _report.ParameterDefinitions == null)
      {
        _executeParametersViewModel = _container
          .Resolve<BaseReportViewModel>();
        return;
      }
      _executeParametersViewModel = _container.Resolve<BaseReportViewModel>(
        _report.Type.ToString(), 
        new ParameterOverride("report", _report),
        new ParameterOverride("parameterDefinitions", _report.ParameterDefinitions));
      TitleInfo.Title = ProjectResources.ReportOptionsDialogTitle;
    }
  }
}
