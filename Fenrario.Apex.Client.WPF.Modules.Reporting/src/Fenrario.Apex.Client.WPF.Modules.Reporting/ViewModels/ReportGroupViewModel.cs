/*
 * Edits one report group. Populate loads a ReportGroup into editable fields and splits the reports
 * fetched by RetrieveReports into assigned and unassigned lists on the shared child view model.
 * PrepareItem copies the fields and ReportGroupMembers back for saving. Every change to the
 * assigned list is reconciled into ReportGroupMembers, which tags members Create, None or Delete
 * instead of dropping saved ones. Option parameters for a member are gathered through a
 * ReportOptionsDialogViewModel: silently with its values when a report is first assigned, or
 * through a dialog from the UpdateGroupedReportOptions command.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
  /// <summary>
  /// ViewModel to represent a ReportGroup and its collection of ReportGroupMembers.
  /// </summary>
  [Serializable]
  public class ReportGroupViewModel : EntityViewModel<ReportGroup>
  {
    #region Instance Variables

    private ReportGroupService _reportGroupService;
    private IUnityContainer _container;
    private ReportingService _reportingService;
    private ICustomLogger _logger;
    private bool _collateReports;
    private string _identifier;
    private string _description;

    #endregion

    #region Constructor

    public ReportGroupViewModel(ICustomLogger logger, IUnityContainer container,
      ReportGroupService reportGroupService, ReportingService reportingService, IApplicationStatusService statusService,
      IEntityChildrenViewModel<Report> reportChildrenViewModel, IUserMessageService userMessageService,
      IEntityDataService<ReportGroup> reportGroupEntityDataService, IEventAggregator eventAggregator)
    {
      _container = container;
      _reportGroupService = reportGroupService;
      _reportingService = reportingService;
      _logger = logger;
      _logger.SetLoggerName(GetType());

      ReportChildrenViewModel = reportChildrenViewModel;
      TitleInfo.Title = ProjectResources.ReportGroupsTitle;
      Reports = new ObservableCollectionEx<Report>();
      ReportGroupMembers = new ObservableCollectionEx<ReportGroupMember>();

      // Every add, remove or reset of the assigned reports reruns the member reconciliation in
      // AssignedEntitiesOnCollectionChanged.
      ReportChildrenViewModel.AssignedEntities.CollectionChanged += AssignedEntitiesOnCollectionChanged;

      UpdateGroupedReportOptions = new DelegateCommandEx(GroupedReportOptionsUpdateExecute, CanExecuteGroupedReportOptionsUpdate, logger, false);

      // Loaded before any Populate call, because Populate can only place reports that are already
      // in Reports.
      RetrieveReports();
    }

    #endregion

    #region Properties

    public ObservableCollectionEx<ReportGroupMember> ReportGroupMembers { get; set; }

    public bool CollateReports
    {
      get
      {
        return _collateReports;
      }

      set
      {
        _collateReports = value;
        OnPropertyChanged("CollateReports");
      }
    }

    public long BusinessUnitEntityKey { get; set; }

    [NameRuleExempt(ApplyNameRuleExemption = true)]
    public string Identifier
    {
      get
      {
        return _identifier;
      }

      set
      {
        _identifier = value;
        OnPropertyChanged("Identifier");
      }
    }

    [NameRuleExempt(ApplyNameRuleExemption = true)]
    public string Description
    {
      get
      {
        return _description;
      }

      set
      {
        _description = value;
        OnPropertyChanged("Description");
      }
    }

    public ObservableCollectionEx<Report> Reports { get; set; }

    public ICommand UpdateGroupedReportOptions { get; set; }

    public IEntityChildrenViewModel<Report> ReportChildrenViewModel { get; set; } 
    #endregion

    #region BaseEntityViewModel overrides

    /// <summary>
    /// Populate the initial set of entity specific properties
    /// </summary>
    public override void Populate(ReportGroup item, EntityEditState editState, Collection<ReportGroup> existingEntities = null)
    {
      // Allow base class to populate the BusinessUnit and existing entity lists
      base.Populate(item, editState);

      // Only an existing group keeps its identifier, and a New group always starts blank, so
      // Identifier is never null after Populate.
      if (editState == EntityEditState.Existing)
      {
        Identifier = item.Identifier ?? string.Empty;
      }
      else
      {
        Identifier = string.Empty;
      }

      BusinessUnitEntityKey = item.BusinessUnitEntityKey;
      Description = item.Description;
      CollateReports = item.CollateReports;

      // Members are replaced, not merged, so nothing from a previously loaded group is carried
      // over.
      ReportGroupMembers.Clear();

      var assignedReports = new List<Report>();
      var unassignedReports = new List<Report>();

      if(item.ReportGroupMembers != null)
      {
        ReportGroupMembers.AddRange(item.ReportGroupMembers, false);

        // Matches members to fetched reports by entity key. A member whose report is not in
        // Reports is still kept in ReportGroupMembers but gets no assigned entry.
        foreach (var availableReport in Reports)
        {
          foreach (var reportGroupMember in item.ReportGroupMembers)
          {
            if (availableReport.EntityKey == reportGroupMember.ReportEntityKey)
            {
              assignedReports.Add(availableReport);
            }

            // For a New group each member is tagged Create, the same tag the reconciliation
            // handler gives unsaved members. This tagging sits inside the report loop, so it only
            // happens when Reports is non-empty.
            if (editState == EntityEditState.New)
            {
              reportGroupMember.Action = ActionType.Create;
            }
          }
        }
      }

      // Every fetched report without a matching member goes to the unassigned side. For example,
      // with Reports {1,2,3} and a member for 2, assigned is [2] and unassigned is [1,3].
      foreach (var report in Reports)
      {
        var existingAssignedReport = assignedReports.Find(r => r.EntityKey == report.EntityKey);

        if (existingAssignedReport == null)
        {
          unassignedReports.Add(report);
        }
      }

      ReportChildrenViewModel.AssignedEntities.Clear();
      ReportChildrenViewModel.UnassignedEntities.Clear();

      ReportChildrenViewModel.AssignedEntities.AddRange(assignedReports, false);
      ReportChildrenViewModel.UnassignedEntities.AddRange(unassignedReports, false);

      // Cleared last so that loading, including any change events from the list updates above,
      // does not leave the group flagged as edited.
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Prepare the entity for save.
    /// </summary>
    public override void PrepareItem(ref ReportGroup item)
    {
      base.PrepareItem(ref item);

      // Populate entity-specific properties
      item.Identifier = Identifier;
      item.Description = Description;
      item.BusinessUnitEntityKey = BusinessUnitEntityKey;
      item.CollateReports = CollateReports;
      // Members tagged Delete are still in ReportGroupMembers, so the array carries removals as
      // well as new and unchanged entries.
      item.ReportGroupMembers = ReportGroupMembers.ToArray();

      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Retrieves reports from the reporting service.
    /// </summary>
    public void RetrieveReports()
    {
      // Cleared first, so a failed call leaves Reports empty or holding only the reports added
      // before the failure.
      Reports.Clear();

      try
      {
        var reports = _reportingService.RetrieveReportsList();

        foreach (var report in reports)
        {
          // Keeps the first report for each Identifier. Later reports with the same Identifier are
          // dropped even if their EntityKey differs.
          if (!Reports.Any(r => r.Identifier == report.Identifier))
          {
            Reports.Add(report);
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so the constructor still completes, with an empty or
        // partial report list.
        _logger.LogError(string.Format("Caught exception retrieving reports:{0}", ex.Message), false);
      }
    }

    /// <summary>
    /// Validate VM data before save.
    /// </summary>
    public override ValidationResult Validate()
    {
      // Checks run in a fixed order and stop at the first failure: identifier, description, at
      // least one assigned report, then the base checks.
      var result = ReportGroup.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
      if (!result.IsValid)
      {
        return result;
      }

      result = ReportGroup.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
      if (!result.IsValid)
      {
        return result;
      }

      if (ReportChildrenViewModel.AssignedEntities.Count == 0)
      {
        return new ValidationResult(false, ProjectResources.ReportGroupRequiresAssignedReportError);
      }

      return base.Validate();
    }
    #endregion
    #region Event Handlers

    /// <summary>
    /// Manage adding/removing ReportGroupMembers when reports are assigned/removed to the report group
    /// </summary>
    private void AssignedEntitiesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
      // Reconciles against the whole current list instead of the event's added or removed items,
      // so a Reset is handled too. This relies on sender being the assigned list.
      var assignedEntities = sender as IList<Report>;

      foreach (var report in assignedEntities)
      {
        // SingleOrDefault throws if two members share one report key, so at most one member per
        // report is expected.
        var reportGroupMember = ReportGroupMembers.SingleOrDefault(r => r.ReportEntityKey == report.EntityKey);

        if (reportGroupMember == null)
        {
          // A newly assigned report gets a Create member filled with the option values its dialog
          // view model produces, without showing the dialog. That view model is disposed right
          // after.
          reportGroupMember = new ReportGroupMember{Action = ActionType.Create, ReportEntityKey = report.EntityKey};

          // Populate parameters if unset
          var newReportOptionsDialogViewModel = CreateReportOptionsDialogViewModel(report, ref reportGroupMember);
          PopulateReportGroupMemberParameters(report, reportGroupMember, newReportOptionsDialogViewModel.OptionParameters);

          newReportOptionsDialogViewModel.Dispose();

          ReportGroupMembers.Add(reportGroupMember);
        }
        else if (reportGroupMember.Action == ActionType.Delete)
        {
          // A saved member that was unassigned and then reassigned goes back to None instead of
          // being deleted.
          reportGroupMember.Action = ActionType.None;
        }
      }

      var reportGroupMemberKeysToRemove = new List<ReportGroupMember>();

      // This second pass handles members whose report is no longer assigned. Unsaved Create
      // members are dropped outright, and saved None members are tagged Delete so PrepareItem
      // still passes them on. Members in any other state are left alone.
      foreach(var reportGroupMember in ReportGroupMembers)
      {
        var reportEntity = assignedEntities.SingleOrDefault(r => r.EntityKey == reportGroupMember.ReportEntityKey);

        if(reportEntity == null)
        {
          if (reportGroupMember.Action == ActionType.Create)
          {
            reportGroupMemberKeysToRemove.Add(reportGroupMember);
          }
          else if(reportGroupMember.Action == ActionType.None) 
          {
            reportGroupMember.Action = ActionType.Delete;
          }
        }
      }

      // Remove any members that are new but no longer EXIST as assigned
      foreach (var reportGroupMemberKeyToBeRemoved in reportGroupMemberKeysToRemove)
      {
        // Removal waits until here because changing ReportGroupMembers inside the loop above would
        // break its enumeration. ReferenceEquals removes exactly the collected instances.
        ReportGroupMembers.RemoveWhere(r => ReferenceEquals(r, reportGroupMemberKeyToBeRemoved));
      }

      // Every assignment change re-arms validation and marks the group as edited.
      NeedsValidation = true;
      HasUnsavedChanges = true;
    }

    /// <summary>
    /// Enabled only when exactly one assigned report is selected and it declares at least one
    /// Option-usage parameter.
    /// </summary>
    private bool CanExecuteGroupedReportOptionsUpdate()
    {
      if (ReportChildrenViewModel.SelectedAssignedItems.Count != 1) return false;
      return ReportChildrenViewModel.SelectedAssignedItems[0].ParameterDefinitions.Any(p =>
        p.UsageType == ReportParameterDefinition.ParameterUsageType.Option);
    }

    private void GroupedReportOptionsUpdateExecute()
    {
      // Checked again here because Execute can be invoked without going through CanExecute.
      if (ReportChildrenViewModel.SelectedAssignedItems.Count != 1) return;
      
      // Get report
      // Get associated groupmember
      // Get associated parameters
      var selectedReport = ReportChildrenViewModel.SelectedAssignedItems.First();
      // If no member is found, CreateReportOptionsDialogViewModel replaces the null with a new
      // Create member through ref.
      var currentReportGroupMember = ReportGroupMembers.SingleOrDefault(r => r.ReportEntityKey == selectedReport.EntityKey);
      var reportOptionsDialogViewModel = CreateReportOptionsDialogViewModel(selectedReport, ref currentReportGroupMember);
      // The view is resolved with this dialog view model passed in as its viewModel constructor
      // argument.
      var reportOptionsDialogView = _container.Resolve<ReportOptionsDialogView>
      (
        new ParameterOverride("viewModel", reportOptionsDialogViewModel)
      );

      // Add the ReportOptionsDialogView to common controls (to present a dialog)
      RegionTool.AddView(reportOptionsDialogView, null);

      // Did the user cancel the dialog?
      if (reportOptionsDialogView.Result != MessageBoxResult.OK)
      {
        return;
      }

      // Only an OK result copies the edited option values into the member. Any other result leaves
      // its parameters untouched.
      PopulateReportGroupMemberParameters(
        selectedReport, 
        currentReportGroupMember, 
        reportOptionsDialogView.ViewModel.OptionParameters);
    }

    /// <summary>
    /// Builds the dialog view model for a report and seeds it with the member's saved parameter
    /// values. A null member is replaced through ref with a new Create member. A null parameter
    /// array becomes empty, so PopulateReportGroupMemberParameters can always read it and
    /// concatenate onto it.
    /// </summary>
    private ReportOptionsDialogViewModel CreateReportOptionsDialogViewModel(Report selectedReport, ref ReportGroupMember currentReportGroupMember)
    {
      var reportOptionsDialogViewModel = _container
        .Resolve<ReportOptionsDialogViewModel>(new ParameterOverride("report", selectedReport));

      if (currentReportGroupMember == null)
      {
        currentReportGroupMember = new ReportGroupMember()
        {
          ReportEntityKey = selectedReport.EntityKey,
          Action = ActionType.Create
        };
      }

      if (currentReportGroupMember.ReportGroupMemberParameters == null)
      {
        currentReportGroupMember.ReportGroupMemberParameters = new List<ReportGroupMemberParameter>().ToArray();
      } else if (currentReportGroupMember.ReportGroupMemberParameters.Any())
      {
        // Saved values are pushed into the parameters view model by name, and then Populate
        // reloads it for the report. With no saved values this step is skipped and the view model
        // stays as resolved.
        foreach (var reportGroupMemberParameter in currentReportGroupMember.ReportGroupMemberParameters)
        {
          reportOptionsDialogViewModel.ExecuteParametersViewModel.UpdateReportParameter(reportGroupMemberParameter.ParameterName, reportGroupMemberParameter.Value, true);
        }

        reportOptionsDialogViewModel.ExecuteParametersViewModel.Populate(selectedReport);
      }

      reportOptionsDialogViewModel.ExecuteParametersViewModel.GetReportParameters();
      return reportOptionsDialogViewModel;
    }

    /// <summary>
    /// Merges option values into the member's parameter array by name, taking name and value type
    /// from the report's definition with the same name. For example, if the member has [A=1 None]
    /// and the input is [A=5, B=2], then A becomes 5 and stays None, and B is appended as Create,
    /// giving [A, B]. Existing parameters that are not in the input are kept unchanged.
    /// </summary>
    private void PopulateReportGroupMemberParameters(Report selectedReport, ReportGroupMember currentReportGroupMember, List<ReportParameter> reportParameters)
    {
      var currentRGMParameters = new List<ReportGroupMemberParameter>();

      foreach (var parameter in reportParameters)
      {
        var parameterDefinition = selectedReport.ParameterDefinitions.SingleOrDefault(p => p.Name == parameter.Name);

        var reportGroupMemberParameter = new ReportGroupMemberParameter
        {
          ParameterName = parameterDefinition.Name,
          ParameterValueType = parameterDefinition.ValueType,
          Value = parameter.Value
        };

        currentRGMParameters.Add(reportGroupMemberParameter);
      }

      // If newly added, the item will be added; otherwise the value will be updated
      var rgmParamsToBeAdded = new List<ReportGroupMemberParameter>();

      foreach (var parameter in currentRGMParameters)
      {
        var existingRGMParameter =
          currentReportGroupMember.ReportGroupMemberParameters.SingleOrDefault(
            r => r.ParameterName == parameter.ParameterName);
        if (existingRGMParameter != null)
        {
          existingRGMParameter.Value = parameter.Value;
          // A parameter still pending Create keeps that tag. Any other existing parameter is set
          // to None once its value is overwritten.
          if (existingRGMParameter.Action != ActionType.Create)
            existingRGMParameter.Action = ActionType.None;
        }
        else
        {
          parameter.Action = ActionType.Create;
          rgmParamsToBeAdded.Add(parameter);
        }
      }

      // The property is reassigned to a new array holding the old entries followed by the new
      // ones.
      currentReportGroupMember.ReportGroupMemberParameters =
        currentReportGroupMember.ReportGroupMemberParameters.Concat(rgmParamsToBeAdded).ToArray();

      // Marks the group as edited even when no value actually changed.
      HasUnsavedChanges = true;
    } 

    #endregion
  }
}
