using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition of the CreateRoutesViewModel.
  /// </summary>
  public interface ICreateRoutesViewModel : IEditableViewModel
  {
    /// <summary>
    /// This method is called when initializing the CreateRoutesWizard to load the original create
    /// routes settings for this scenario.
    /// </summary>
    void RestoreSettings();

    /// <summary>
    /// Command for creating routes.
    /// </summary>
    ICommand CreateRoutesCommand { get; }

    /// <summary>
    /// Gets the Cancel Command for the create routing process.
    /// </summary>
    ICommand CancelCreateRoutesCommand { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is route all orders.
    /// </summary>
    bool RouteAllUnassignedOrders { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to prefer seed by farthest.
    /// </summary>
    bool PreferSeedByFarthest { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to optimize street network.
    /// </summary>
    bool StreetNetworkOptimize { get; set; }

    /// <summary>
    /// Contains the unassigned orders to route.
    /// </summary>
    List<Order> UnassignedOrders { get; set; }

    /// <summary>
    /// Contains a collection of unassigned order grouped by region and day.
    /// </summary>
    List<UnassignedOrderGroup> UnassignedOrderGroups { get; set; }

    /// <summary>
    /// Gets or sets the routing session.
    /// </summary>
    /// <value>
    /// The routing session.
    /// </value>
    DailyRoutingSession RoutingSession { get; set; }

    /// <summary>
    /// Should we unassign unlocked orders?
    /// </summary>
    bool UnassignUnlockedOrders { get; set; }

    /// <summary>
    /// Fix orders by date.
    /// </summary>
    bool FixOrderToDate { get; set; }

    /// <summary>
    /// Number of unassigned orders to route.
    /// </summary>
    int UnassignedOrdersCount { get; set; }

    /// <summary>
    /// Denotes whether or not routing is in progress.
    /// </summary>
    bool IsRouting { get; set; }

    /// <summary>
    /// Routing pass processing option.
    /// </summary>
    RoutingParameters.PassProcessingType PassProcessingOption { get; set; }

    /// <summary>
    /// Routing procedure stage.
    /// </summary>
    string RoutingStage { get; set; }

    /// <summary>
    /// Routing procedure stage detail.
    /// </summary>
    string RoutingStatusDetail { get; set; }

    /// <summary>
    /// Gets or sets the passes view model.
    /// </summary>
    IEntityChildrenViewModel<DailyPass> PassesViewModel { get; set; }

    /// <summary>
    /// Gets or sets the progress bar viewmodel.
    /// </summary>
    IProgressBarViewModel ProgressBarViewModel { get; set; }

    /// <summary>
    /// Gets the update pass templates command.
    /// </summary>
    ICommand UpdatePassTemplatesCommand { get; }

    /// <summary>
    /// Result View Model.
    /// </summary>
    IRoutingResultsViewModel RoutingResultsViewModel { get; set; }

    /// <summary>
    /// Event items for forcing activation of the last page (results) when appropriate.
    /// </summary>
    event EventHandler ActivateResults;
  }
}
