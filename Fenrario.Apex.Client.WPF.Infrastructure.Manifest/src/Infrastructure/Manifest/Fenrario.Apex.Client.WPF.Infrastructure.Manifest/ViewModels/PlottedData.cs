using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Holds the collections a map plots, plus the route map settings that decide whether territory
    /// recurring orders are included.
    /// </summary>
    internal class PlottedData
    {
        private readonly MapRouteSettings _mapRouteSettings;

        /// <summary>
        /// The route map settings are read once here, so a later change to them does not reach an
        /// existing instance.
        /// </summary>
        public PlottedData()
        {
            /// Get show unassigned/unrouted order settings
            _mapRouteSettings = ServiceLocator.Current
                .GetInstance<IUnityContainer>()
                .Resolve<CorePersistableSettings>()
                .GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());
        }

        /// <summary>
        /// Gets the territories to plot
        /// </summary>
        public ObservableCollectionEx<Territory> Territories { get; set; }

        /// <summary>
        /// Gets the routes to plot
        /// </summary>
        public ObservableCollectionEx<Route> Routes { get; set; }

        /// <summary>
        /// Gets the unassigned recurring oders to plot
        /// </summary>
        public ObservableCollection<RecurringOrder> Unassigneds { get; set; }

        /// <summary>
        /// Gets the unrouted recurring orders to plot
        /// </summary>
        public ObservableCollection<RecurringOrder> Unrouteds { get; set; }

        /// <summary>
        /// Gets the route templates to plot
        /// </summary>
        public ObservableCollection<RouteTemplate> RouteTemplates { get; set; }

        /// <summary>
        /// Gets all recurring orders to plot
        /// </summary>
        public IEnumerable<RecurringOrder> RecurringOrders()
        {
            // Territory recurring orders are yielded only when ShowRecurringOrders is on.
            // Unassigned and unrouted orders below are always yielded.
            if (_mapRouteSettings.ShowRecurringOrders)
            {
                foreach (var recurringOrder in Territories
                    .SelectMany(t => t.RecurringOrders))
                {
                    yield return recurringOrder;
                }
            }

            // This is a lazy iterator, so the collections are read on enumeration, not on call. No
            // duplicates are removed across the three sources.
            foreach (var unassigned in Unassigneds)
            {
                yield return unassigned;
            }

            foreach (var unrouted in Unrouteds)
            {
                yield return unrouted;
            }
        } 
    }
}
