/*
 * A floating route-plan manifest that shows the results of inserting stops on new routes.
 * Initialize and BringToFront fill the view model from an InsertOnNewRouteResult. After that, each
 * data-tree update replots every route on the first open route map and marks stops as inserted.
 * Only the first update switches the map into scroll mode and applies the inserted-stop row style.
 * Close sets a flag so later updates are ignored, then moves active routes to built. The layout
 * and scoreboard are saved to and restored from their own settings entries.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ResourceDictionaries;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class InsertOnNewRoutesResultsManifestView : RoutePlanManifestView
    {
        /// <summary>
        /// One static dictionary is shared by every instance and supplies the row style for
        /// inserted stops.
        /// </summary>
        private static readonly InsertOnBuiltRouteResourceDictionary _resourceDictionary = new InsertOnBuiltRouteResourceDictionary();
        /// <summary>
        /// Starts false and becomes true after the first update that finds a map, so scroll mode
        /// and the row style are set up only once per view.
        /// </summary>
        private bool _initialLoading;
        private bool _isClosing;

        public InsertOnNewRoutesResultsManifestView(IUnityContainer container, ICustomLogger logger,
            IEventAggregator eventAggregator, IApplicationStatusService applicationStatusService,
            InsertOnBuiltRoutesResultsManifetViewModel routeManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings, RouteScoreboardView routeScoreboardView, UserSession userSession) 
            : base(container, logger, eventAggregator, applicationStatusService, routeManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            // The view floats at first and is left out of perspectives.
            ViewModel.TitleInfo.Title = Views.Resources.InsertOnBuiltRoutesResultsManifestView.InsertOnNewRoutesResultsTitle;
            InitiallyFloating = true;
            ExcludeFromPerspectives = true;
        }

        public InsertOnBuiltRoutesResultsManifetViewModel ViewModel
        {
            get { return DataContext as InsertOnBuiltRoutesResultsManifetViewModel; }
            set { DataContext = value; }
        }

        public override void Initialize(object parameter)
        {
            // Only an InsertOnNewRouteResult fills the view model, but base initialization runs
            // for any parameter, including null.
            var insertResult = parameter as InsertOnNewRouteResult;
            if (insertResult != null)
            {
                ViewModel.Populate(insertResult);
            }

            base.Initialize(parameter);
        }

        public override void BringToFront(object parameter)
        {
            // Any other parameter leaves the view where it is, because the base call is skipped as
            // well.
            var insertResult = parameter as InsertOnNewRouteResult;
            if (insertResult != null)
            {
                ViewModel.Populate(insertResult);
                base.BringToFront(parameter);
            }
        }

        protected override void DataTreeUpdatedEventHandler(object o)
        {
            // This guard stops the map from being replotted while the view is closing.
            if (_isClosing)
            {
                return;
            }

            base.DataTreeUpdatedEventHandler(o);
            ThreadHelper.RunOnUI(DispatcherPriority.Loaded, () =>
            {
                // Cast throws if any open map view is not a RouteMapView, and only the first one
                // is used. With no map open, nothing is plotted.
                var routeMapView = OpenMapViews.Cast<RouteMapView>().FirstOrDefault();
                if (routeMapView != null)
                {
                    //if not initial loading then activate the scroll mode
                    // otherwise initial new routes always in scroll mode.
                    if (!_initialLoading)
                    {
                        routeMapView.ViewModel.ActivateScrollModeCommand.Execute(null);
                        routeMapView.ScrollModeStopListView.EntityGridControl.TableView.RowStyle = _resourceDictionary["InsertedStopStyle"] as Style;
                        _initialLoading = true;

                    }

                    BringViewToFront(routeMapView);
                    PlotRoutes(routeMapView);
                }
            });

            // This call runs right after the UI work is queued, not inside the queued action.
            ViewModel.MarkStopsAsInserted();
        }

        protected override void RestoreSettings()
        {
            // An enterprise layout wins when it is both allowed and present. The scoreboard,
            // though, is always restored from user settings.
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, null);
            }
            else
            {
                RestoreLayout(ManifestViewSettings.InsertOnBuiltRoutesResultsManifestLayout, null);
            }

            RestoreScoreboardLayout(ManifestViewSettings.InsertOnBuiltRoutesResultsScoreboardConfiguration);
        }

        protected override void SaveSettings()
        {
            foreach (LayoutPanelEx layoutPanelEx in GetAllPanels().Where(
                p => p.Name.Contains(RouteManifestPanels.MapPanel.ToString())))
            {
                // Every map panel except those named with "0" is marked closed, so the saved
                // layout keeps only that map. The panels are closed before GetLayoutXML so the
                // saved XML includes this.
                if (!layoutPanelEx.Name.Contains("0"))
                    layoutPanelEx.Closed = true;
            }

            ManifestViewSettings.InsertOnBuiltRoutesResultsManifestLayout = GetLayoutXML();
            ManifestViewSettings.InsertOnBuiltRoutesResultsScoreboardConfiguration = ScoreboardConfiguration;
        }

        public override void Close()
        {
            // The flag is set before the routes move, so any data-tree update from that point on
            // is ignored.
            _isClosing = true;
            ViewModel.MoveActiveRoutesToBuilt();
            base.Close();
        }

        private void PlotRoutes(RouteMapView mapView)
        {
            mapView.ViewModel.PlotItems(ViewModel.DataStore.AllRoutes);
            // The routes are plotted first so that the first-route scroll command has items to
            // move to.
            mapView.ViewModel.ScrollModeFirstRouteCommand.Execute(null);
        }
    }

}
