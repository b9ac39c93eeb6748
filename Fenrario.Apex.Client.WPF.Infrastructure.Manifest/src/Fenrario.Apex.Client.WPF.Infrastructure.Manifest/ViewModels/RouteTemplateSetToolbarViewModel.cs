/*
 * Narrows the generic entity toolbar to route template sets, so fitting on the map works on the
 * route templates inside the selected sets rather than on the sets themselves.
 */
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels {
    public class RouteTemplateSetToolbarViewModel : EntityToolbarViewModel<RouteTemplateSet> {

        public RouteTemplateSetToolbarViewModel(IManifestContextMenuActions<RouteTemplateSet> contextMenuActions, ICustomLogger logger)
            : base(contextMenuActions, logger) {
            
        }

        protected override bool FitOnMapCanExecute(bool fitOnNewMap) {
            // Enabled only when at least one selected set has a non-null, non-empty
            // RouteEntityKeys; an empty selection, or sets without keys, disable it, unlike the
            // base check on Count.
            return SelectedItems.Any(telsavel => telsavel.RouteEntityKeys != null && telsavel.RouteEntityKeys.Any());
        }

        protected override void FitOnMapExecute(bool fitOnNewMap) {
            // Deferred query: it flattens the RouteTemplates of every selected set when a
            // subscriber enumerates it.
            var routeTemplates = SelectedItems.SelectMany(telsavel => telsavel.RouteTemplates);

            // Publish PreviewRequestFitOnMapEvent event for existing route, stop, broken stop info window to close.
            DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Publish(SelectedItems);

            if (fitOnNewMap) {
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Publish(routeTemplates);
            } else {
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(routeTemplates);
            }
        }
    }
}
