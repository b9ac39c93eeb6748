/*
 * Carries the arguments for one fit-on-existing-map action: the selected entities and the target
 * view, plus an optional callback to bring that view forward. It also owns one command, shared by
 * every instance, that receives such an object as its parameter. Running the command fits the
 * items onto the view, clears the drop indicator and then invokes the callback. The command cannot
 * run when a selection that holds any Route has more than 200 items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Microsoft.Practices.ServiceLocation;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    internal class FitOnExistingMapParameters
    {
        #region Class Level Variables

        static private readonly ICustomLogger _logger;
        static readonly ICommand _fitOnExistingMapCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used. It resolves the logger through the service
        /// locator and builds the single shared command with it.
        /// </summary>
        static FitOnExistingMapParameters()
        {
            _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
            _logger.SetLoggerName(typeof(FitOnExistingMapParameters));
            _fitOnExistingMapCommand = new DelegateCommandEx<FitOnExistingMapParameters>(FitOnExistingMapExecute, FitOnExistingMapCanExecute, _logger, true);
        }

        #endregion

        #region Constructors

        internal FitOnExistingMapParameters(IEnumerable<DomainEntity> selectedEntities, IFitOnMapView mapView)
        {
            Items = selectedEntities;
            MapView = mapView;
        }

        #endregion

        #region Properties

        internal IEnumerable<DomainEntity> Items { get; private set; }
        internal IFitOnMapView MapView { get; private set; }
        /// <summary>
        /// Settable after construction, unlike Items and MapView; when it is left null, Execute
        /// skips bringing the view forward.
        /// </summary>
        internal Action<object> BringViewToFront { get; set; }

        internal static ICommand FitOnExistingMapCommand => _fitOnExistingMapCommand;

        #endregion

        #region Static Methods

        internal static void FitOnExistingMapExecute(FitOnExistingMapParameters fitOnExistingMapParameters)
        {
            fitOnExistingMapParameters.MapView.FitOnMap(fitOnExistingMapParameters.Items);
            // Clears the box that HighlightView drew while this view's menu entry was hovered.
            DropIndicatorTool.ClearDragDropIndicator();

            // If requested, bring the view being fit into the foreground.
            fitOnExistingMapParameters.BringViewToFront?.Invoke(fitOnExistingMapParameters.MapView);
        }

        /// <summary>
        /// Examples: 201 items including one Route gives false; 500 items with no Route, or 200
        /// items of routes, gives true.
        /// </summary>
        internal static bool FitOnExistingMapCanExecute(FitOnExistingMapParameters fitOnExistingMapParameters)
        {
            // Limit the number of items fit on a map when routes are selected.
            if (fitOnExistingMapParameters.Items.OfType<Route>().Any() &&
                fitOnExistingMapParameters.Items.Count() > 200)
                return false;
            return true;
        }

        internal static void HighlightView(IFitOnMapView view)
        {
            // Clears first so only one view is boxed at a time as the pointer moves between
            // entries.
            DropIndicatorTool.ClearDragDropIndicator();
            DropIndicatorTool.ShowBoxDropIndicator(view as FrameworkElement);
        }

        #endregion
    }
}
