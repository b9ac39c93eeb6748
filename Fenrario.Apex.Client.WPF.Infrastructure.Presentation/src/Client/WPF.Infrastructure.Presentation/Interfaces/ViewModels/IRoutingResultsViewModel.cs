/*
 * Contract for showing a routing job's outcome: Populate takes a RoutingJobInfo, and the results
 * come out as observable collections of unrouted orders and of created or modified routes, each
 * with a title.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IRoutingResultsViewModel
	{
		void Populate(RoutingJobInfo jobInfo);

		string UnroutedOrdersTitle { get; }

		string CreatedRoutesSummaryTitle { get; }

		ObservableCollectionEx<RoutingResult.NotRoutedOrderResult> NotRoutedOrderResults { get; }

		ObservableCollectionEx<Route> CreatedOrModifiedRoutes { get; }

		List<RoutingResult.NotRoutedOrderResult> SelectedNotRoutedOrderResults { get; set; }

		List<IContextMenuItem> ContextMenuItems { get; }

		/// <summary>
		/// A plain Action, so handlers get no sender or arguments.
		/// </summary>
		event Action SelectedNotRoutedOrdersInserted;
	}
}
