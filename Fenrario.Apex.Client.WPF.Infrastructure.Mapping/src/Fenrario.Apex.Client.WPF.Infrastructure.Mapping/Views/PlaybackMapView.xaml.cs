/*
 * Shows a route's playback on a map, resolving a PlaybackMapViewModel from the service locator,
 * making it the DataContext and passing routes to it through Populate. A route can arrive through
 * Initialize, through BringToFront or as a dropped collection of routes, and only the first route
 * of a drop is used. Close disposes the view model, then closes the embedded base map, then the
 * base view. The view offers no drag source, no layout restore and no saved configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for PlaybackMapView.xaml
    /// </summary>
    public partial class PlaybackMapView : BaseView, IWorkspaceView
    {
        #region Constructors
        public PlaybackMapView()
        {
            InitializeComponent();
            // The view model is resolved only at run time, so the designer can load the view
            // without a service locator.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = ServiceLocator.Current.GetInstance<PlaybackMapViewModel>();
            }

            // Add the Fit GPS Data map bar button.
            var fitGPS = TryFindResource("FitGPSButton") as BarItem;
            // fitGPS is null if the resource is missing or is not a BarItem.
            BaseMapView.AddBarItem(fitGPS, -1);
        }
        #endregion

        #region Properties
        /// <summary>
        /// DataContext is the backing store, so the getter returns null whenever DataContext holds
        /// anything other than a PlaybackMapViewModel.
        /// </summary>
        public PlaybackMapViewModel ViewModel
        {
            get
            {
                return DataContext as PlaybackMapViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Closes the view and related resources
        /// </summary>
        public override void Close()
        {
            // Order matters: the view model is disposed first, then the embedded map is closed,
            // and the base view is closed last.
            ViewModel.Dispose();
            BaseMapView.Close();
            base.Close();
        }

        #endregion


        #region IViewActivationAware Members

        public bool? IsLocked
        {
            get { return null; }
        }

        public void OnActivate()
        {
            // Nothing to do.
        }
        #endregion

        #region IWorkspaceView Members

        public string ConfigurationData
        {
            get { return string.Empty; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public void Initialize(object parameter)
        {
            // A null or non-Route parameter is ignored, and the view model is left unpopulated.
            Route route = parameter as Route;
            if (route != null)
            {
                ViewModel.Populate(route);
            }
        }


        #endregion

        #region ICloseableView Members

        public void DuplicateView()
        {
            // Duplicate the view in a new window.
            PlaybackMapView newView = ServiceLocator.Current.GetInstance<PlaybackMapView>();
            // The new view is populated with the same Route object that this view shows.
            newView.Initialize(ViewModel.Route);
            RegionTool.AddView(newView, null);
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// The parameter is ignored. Any requested type this view is assignable to matches,
        /// including a base type such as BaseView.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            return viewType.IsAssignableFrom(GetType());
        }

        public event EventHandler RequestBringToFront;

        public void BringToFront(object parameter)
        {
            Route route = parameter as Route;
            // The reference comparison skips repopulating when the same route is passed again. The
            // event is raised either way.
            if (route != null && route != ViewModel.Route)
            {
                ViewModel.Populate(route);
            }

            if (RequestBringToFront != null)
            {
                RequestBringToFront(this, new EventArgs());
            }
        }

        public bool InitiallyFloating { get; set; }

        public System.Windows.Size InitialFloatSize { get; set; }


        #endregion

        #region IRegionView Members

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
            // Restoring the default layout is not supported.
        }

        public bool ExcludeFromPerspectives { get; set; }

        #endregion

        #region IDragDropView Members

        public bool CanDrag(Point dragPoint)
        {
            // No drag operations are supported.
            return false;
        }

        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            // Any IEnumerable<Route> is accepted here, even an empty one. HandleDrop then only
            // clears the indicator.
            bool canDrop = dropObject.DropData is IEnumerable<Route>;
            if (canDrop)
            {
                DropIndicatorTool.ShowBoxDropIndicator(this);
            }
            else
            {
                // No drop operation required.
                DropIndicatorTool.ClearDragDropIndicator();
            }

            return canDrop;
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            // No drag operations are supported.
            return null;
        }

        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            IEnumerable<Route> routes = dropObject.DropData as IEnumerable<Route>;
            if (routes != null && routes.Any())
            {
                // Only one route is shown. For example, dropping three routes loads just the first
                // of them.
                ViewModel.Populate(routes.First());
            }

            // The indicator is cleared whether or not a route was loaded.
            DropIndicatorTool.ClearDragDropIndicator();
        }

        public void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }

        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            // Nothing to do.
        }
        #endregion
    }
}
