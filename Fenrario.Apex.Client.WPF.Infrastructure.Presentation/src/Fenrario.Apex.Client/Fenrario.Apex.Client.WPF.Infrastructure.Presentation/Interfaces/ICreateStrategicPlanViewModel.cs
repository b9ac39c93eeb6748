using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition of the CreateStrategicPlanViewModel.
  /// </summary>
  public interface ICreateStrategicPlanViewModel : IEditableViewModel
  {
    /// <summary>
    /// This method is called when initializing the CreateStrategicPlanWizard to load the original create
    /// routes settings for this scenario.
    /// </summary>
    void RestoreSettings();

    /// <summary>
    /// Command for creating strategic plan.
    /// </summary>
    ICommand CreateStrategicPlanCommand { get; }

    /// <summary>
    /// Gets the Cancel Command for the create strategic plan process.
    /// </summary>
    ICommand CancelCreateStrategicPlanCommand { get; }

    /// <summary>
    /// Determines if route all recurring order is selected.
    /// </summary>
    bool RouteAllRecurringOrders { get; set; }

    /// <summary>
    /// Denotes whether or not territories are being created.
    /// </summary>
    bool IsCreatingTerritories { get; set; }

    /// <summary>
    /// Determines if daily routes are based entirely on the territories.
    /// </summary>
    bool UtilizeAllTerritories { get; set; }

    /// <summary>
    /// Gets or sets the selected recurring orders count.
    /// </summary>
    int SelectedRecurringOrdersCount { get; set; }

    /// <summary>
    /// Gets or sets the territories count.
    /// </summary>
    int TerritoriesCount { get; set; }

    /// <summary>
    /// Contains the recurring orders to route.
    /// </summary>
    List<RecurringOrder> SelectedRecurringOrders { get; set; }

    /// <summary>
    /// Contains a collection of territories.
    /// </summary>
    List<Territory> Territories { get; set; }

    /// <summary>
    /// Gets or sets the strategic routing session.
    /// </summary>
    /// <value>
    /// The strategic routing session.
    /// </value>
    StrategicRoutingSession StrategicRoutingSession { get; set; }

    /// <summary>
    /// Denotes whether or not routing is in progress.
    /// </summary>
    bool IsRouting { get; set; }

    /// <summary>
    /// Routing procedure stage.
    /// </summary>
    string RoutingStage { get; set; }

    /// <summary>
    /// Routing procedure stage detail.
    /// </summary>
    string RoutingStatusDetail { get; set; }

    /// <summary>
    /// Gets or sets the assign days view model.
    /// </summary>
    IEntityChildrenViewModel<AssignDaysPass> AssignDaysPassesViewModel { get; set; }

    /// <summary>
    /// Gets or sets the create territories view model.
    /// </summary>
    IEntityChildrenViewModel<CreateTerritoriesPass> CreateTerritoriesPassesViewModel { get; set; }

    /// <summary>
    /// Gets or sets the progress bar viewmodel.
    /// </summary>
    IProgressBarViewModel ProgressBarViewModel { get; set; }

    /// <summary>
    /// Gets the update pass templates command.
    /// </summary>
    ICommand UpdatePassTemplateCommand { get; }

    /// <summary>
    /// Event items for forcing activation of the last page (results) when appropriate.
    /// </summary>
    event EventHandler ActivateResults;
  }
}
