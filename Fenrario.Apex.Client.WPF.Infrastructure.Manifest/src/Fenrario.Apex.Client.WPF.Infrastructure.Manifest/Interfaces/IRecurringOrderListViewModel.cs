namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
    using Fenrario.Base.Spatial;
    using Viewport = Fenrario.Base.Spatial.Viewport;

    /// <summary>
    /// Represents the view model for the list showing recurring orders
    /// </summary>
    public interface IRecurringOrderListViewModel : IEntityListViewModel<RecurringOrder>, IStrategicPlanningManifestListViewModel, IDropViewModel
    {
        /// <summary>
        /// Gets or sets the view type.
        /// </summary>
        RecurringOrdersViewModel.RecurringOrdersViewType ViewType { get; set; }

        /// <summary>
        /// Gets or sets the territory to show locations for
        /// </summary>
        Territory Territory { get; set; }

        /// <summary>
        /// gets or sets the viewports that should be used to filter the Data Items presented in the zone and location tabs.
        /// </summary>
        List<Viewport> ViewportsToFilter { get; set; }

        /// <summary>
        /// A delegate used by the main tile view model to get a decision as to whether the whole view should attempt to close.
        /// The intent of this delegate is to prevent activation deactivation events from hiding the Route Balance filter when switching maps.
        /// </summary>
        new Func<bool> TryCloseView { get; set; }

        /// <summary>
        /// Gets a value indicating whether the view configuration view is displayed in routed view AND is currently active
        /// </summary>
        bool RoutedViewConfigurationIsActive { get; }

        /// <summary>
        /// This event notifies when the active view configuration is about to change.
        /// The event is called once regardless of whether or not the new view configuration is also routed.
        /// </summary>
        event EventHandler ActiveViewConfigurationChanging;
    }
}
