/*
 * Shows the results of inserting stops into already-built routes in a floating manifest window
 * that is left out of saved perspectives. The window is filled from an InsertOnBuiltRouteResult
 * passed to Initialize or BringToFront. On each data tree update, the view model marks stops as
 * inserted, and map work is queued on the UI dispatcher at Loaded priority. That work puts the
 * first open map view into scroll mode and styles its grid once, then brings the map forward and
 * plots every route. Layout and scoreboard use their own settings slots. Close sets a flag so
 * later updates are ignored, then moves active routes to the built layer.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.LayoutControl;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using ResourceDictionaries = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ResourceDictionaries;
using ViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class InsertOnBuiltRoutesResultsManifestView : RoutePlanManifestView
    {
        #region Static stuff
        /// <summary>
        /// One dictionary shared by every instance of this view; it is read only for the
        /// "InsertedStopStyle" row style.
        /// </summary>
        private static readonly ResourceDictionaries.InsertOnBuiltRouteResourceDictionary _resourceDictionary = new ResourceDictionaries.InsertOnBuiltRouteResourceDictionary();
        #endregion

        #region Fields
        /// <summary>
        /// Despite its name, this becomes true once the map view has been switched to scroll mode
        /// and styled, so that setup happens only once per view instance.
        /// </summary>
        private bool _initialLoading;
        /// <summary>
        /// Set at the start of Close so that data tree updates that arrive while or after the
        /// routes move are dropped instead of replotting the map.
        /// </summary>
        private bool _isClosing;
        #endregion

        #region Constructor

        public InsertOnBuiltRoutesResultsManifestView(
            IUnityContainer container,
            ICustomLogger logger,
            IEventAggregator eventAggregator,
            IApplicationStatusService applicationStatusService,
            InsertOnBuiltRoutesResultsManifetViewModel routeManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings,
            RouteScoreboardView routeScoreboardView,
            UserSession userSession)
            : base(container, logger, eventAggregator, applicationStatusService, routeManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            ViewModel.TitleInfo.Title = ViewResources.InsertOnBuiltRoutesResultsManifestView.InsertOnBuiltRoutesResultsTitle;
            // The window opens floating rather than docked.
            InitiallyFloating = true;
            ExcludeFromPerspectives = true;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns null whenever DataContext holds some other type; the setter replaces the
        /// DataContext itself.
        /// </summary>
        public InsertOnBuiltRoutesResultsManifetViewModel ViewModel
        {
            get { return DataContext as InsertOnBuiltRoutesResultsManifetViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Implementation of IElementView

        /// <summary>
        /// The view model is filled before the base initialization runs. A parameter of any other
        /// type skips the fill but still reaches the base.
        /// </summary>
        public override void Initialize(object parameter)
        {
            var insertOnBuiltRouteResult = parameter as InsertOnBuiltRouteResult;
            if (insertOnBuiltRouteResult != null)
            {
                ViewModel.Populate(insertOnBuiltRouteResult);
            }
            base.Initialize(parameter);
        }

        #endregion

        #region Overrides of ElementView

        /// <summary>
        /// Unlike Initialize, the base call sits inside the type check, so any other parameter,
        /// null included, leaves the window where it is and its data unchanged.
        /// </summary>
        public override void BringToFront(object parameter)
        {
            var insertOnBuiltRouteResult = parameter as InsertOnBuiltRouteResult;
            if (insertOnBuiltRouteResult != null)
            {
                ViewModel.Populate(insertOnBuiltRouteResult);
                base.BringToFront(parameter);
            }
        }


        #endregion

        #region Event Handlers

        protected override void DataTreeUpdatedEventHandler(object o)
        {
            // The flag is checked before the base handler, so once closing starts neither the base
            // refresh nor the map work runs.
            if (_isClosing) return;
            base.DataTreeUpdatedEventHandler(o);

            // We really need the map to draw the insert graphics, do this on an idle loop
            // so that the UI can get settled, then plot the map controls.
            ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Loaded, () =>
            {
                // Cast needs every entry in OpenMapViews to be a RouteMapView. Only the first one
                // is used, and if no map is open the queued work does nothing.
                var mapView = OpenMapViews.Cast<RouteMapView>().FirstOrDefault();
                if (mapView != null)
                {
                    // Set the view to scroll mode
                    if (!_initialLoading)
                    {
                        mapView.ViewModel.ActivateScrollModeCommand.Execute(null);
                        // Set the inserted stop style, then load only once.
                        mapView.ScrollModeStopListView.EntityGridControl.TableView.RowStyle =
                            _resourceDictionary["InsertedStopStyle"] as Style;
                        // From here on, later updates only bring the map forward and replot it;
                        // they skip scroll mode and the style.
                        _initialLoading = true;
                    }
                    BringViewToFront(mapView);

                    PlotRoutes(mapView);
                }
            });

            // This call comes right after the map work is queued, not inside the queued callback.
            ViewModel.MarkStopsAsInserted();
        }

        #endregion
        #region Overrides of RouteManifestView

        /// <summary>
        /// An enterprise layout wins only when it is both allowed and present; otherwise this
        /// view's own saved layout is used. The scoreboard always comes from this view's own
        /// setting.
        /// </summary>
        protected override void RestoreSettings()
        {
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                var layoutxml = ViewModel.EnterpriseManifestLayout.Layout;   
                RestoreLayout(layoutxml);
            }
            else                
            {
                RestoreLayout(ManifestViewSettings.InsertOnBuiltRoutesResultsManifestLayout);     
            }
            RestoreScoreboardLayout(ManifestViewSettings.InsertOnBuiltRoutesResultsScoreboardConfiguration);
        }

        protected override void SaveSettings()
        {
            // Map panels whose names lack "0" are closed before the layout is captured. For
            // example, a panel named with MapPanel plus "0" stays open, one ending in "1" is
            // closed, and one ending in "10" stays open because it contains "0".
            foreach (var layoutPanel in GetAllPanels().Where(p => p.Name.Contains(RouteManifestPanels.MapPanel.ToString())))
            {
                if (!layoutPanel.Name.Contains("0"))
                {
                    layoutPanel.Closed = true;
                }
            }

            // The capture comes after the panel closing, so the stored XML keeps only the panels
            // that were left open.
            ManifestViewSettings.InsertOnBuiltRoutesResultsManifestLayout = GetLayoutXML();
            ManifestViewSettings.InsertOnBuiltRoutesResultsScoreboardConfiguration = ScoreboardConfiguration;
        }

        #endregion

        #region Implementation of IView

        public override void Close()
        {
            // The flag is set before the routes move, so any update that the move raises is
            // ignored by DataTreeUpdatedEventHandler.
            _isClosing = true;

            // We want to move the active routes over to the normal "built routes" layer
            ViewModel.MoveActiveRoutesToBuilt();
            base.Close();
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Plots every route in the data store, not just the active ones, and then scrolls the map
        /// to the first route.
        /// </summary>
        private void PlotRoutes(RouteMapView mapView)
        {
            mapView.ViewModel.PlotItems(ViewModel.DataStore.AllRoutes);
            mapView.ViewModel.ScrollModeFirstRouteCommand.Execute(null);
        }
        #endregion

    }
}
